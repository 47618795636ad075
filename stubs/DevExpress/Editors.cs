// Stand-in for the DevExpress editors (DevExpress.XtraEditors and its Controls and Repository
// namespaces): each editor is the matching WinForms control with the members the program uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple }
    public enum ButtonPredefines { Combo, Ellipsis }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The Properties of an editor; Owner is the editor that shows them.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        internal Control Owner;

        public RepositoryItem() { Appearance.Changed = () => { if (Owner != null) Appearance.ApplyTo(Owner); }; }
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BorderStyles BorderStyle { get; set; }
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem { }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";
        public string Caption { get { return caption; } set { caption = value; if (Owner != null) Owner.Text = value; } }
    }

    public class RepositoryItemDateEdit : RepositoryItem
    {
        public RepositoryItem CalendarTimeProperties { get; } = new RepositoryItem();
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public int Columns { get; set; }
        public List<RadioGroupItem> Items { get; } = new List<RadioGroupItem>();
    }
}

namespace DevExpress.XtraEditors
{
    public enum FormatCondition { None, Equal, NotEqual }

    /// <summary>A value condition of a grid format rule: Equal to Value1 (blank or NULL when Value1 is unset).</summary>
    public class FormatConditionRuleValue
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormatCondition Condition { get; set; }
        public object Value1 { get; set; }
        public string PredefinedName { get; set; }

        internal bool Matches(object v)
        {
            // Only the Equal condition is evaluated in this stub, so NotEqual and any other
            // condition never match, unlike DevExpress, which applies those conditions too.
            if (Condition != FormatCondition.Equal) return false;
            bool blank = v == null || v is DBNull || v.ToString().Trim() == "";
            if (Value1 == null || Value1 is DBNull) return blank;
            if (blank) return false;
            if (Value1 is string) return v.ToString().Trim() == (string)Value1;
            try { return Convert.ToDecimal(v) == Convert.ToDecimal(Value1); }
            catch (Exception) { return Equals(v, Value1); }
        }
    }

    public class StyleController : Component, ISupportInitialize
    {
        public StyleController() { }
        public StyleController(IContainer container) { container?.Add(this); }
        public SkinLookAndFeel LookAndFeel { get; } = new SkinLookAndFeel();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SimpleButton : Button
    {
        public SimpleButton() { Appearance.Changed = () => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// StyleController is only stored here and the button's look does not follow it, unlike
        /// DevExpress, where the controller's appearance and look-and-feel are applied to the
        /// button.
        /// </summary>
        public StyleController StyleController { get; set; }
    }

    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; Appearance.Changed = () => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl() { BorderStyle = BorderStyle.FixedSingle; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class TextEdit : TextBox
    {
        public TextEdit() { Properties.Owner = this; }
        public RepositoryItemTextEdit Properties { get; } = new RepositoryItemTextEdit();
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit() { Properties.Owner = this; }
        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();
    }

    /// <summary>A date picker whose EditValue may be null (shown blank, DateTime then MinValue).</summary>
    public class DateEdit : DateTimePicker
    {
        bool empty;

        public DateEdit() { Properties.Owner = this; Format = DateTimePickerFormat.Short; CustomFormat = " "; }
        public RepositoryItemDateEdit Properties { get; } = new RepositoryItemDateEdit();
        public StyleController StyleController { get; set; }
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return empty ? null : (object)Value; }
            set
            {
                if (value == null || value is DBNull) { empty = true; Format = DateTimePickerFormat.Custom; }
                else DateTime = Convert.ToDateTime(value);
            }
        }

        public DateTime DateTime
        {
            get { return empty ? DateTime.MinValue : Value; }
            set
            {
                bool was = empty;
                empty = false;
                Format = DateTimePickerFormat.Short;
                if (Value != value) Value = value;
                else if (was) OnEditValueChanged();
            }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            empty = false;
            Format = DateTimePickerFormat.Short;
            base.OnValueChanged(e);
            OnEditValueChanged();
        }

        void OnEditValueChanged() { EditValueChanged?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>Radio buttons for Properties.Items, laid out in Properties.Columns columns.</summary>
    public class RadioGroup : Panel
    {
        public RadioGroup() { Properties.Owner = this; }
        public RepositoryItemRadioGroup Properties { get; } = new RepositoryItemRadioGroup();
        /// <summary>
        /// Setting EditValue after the buttons are built does not check a different button in this
        /// stub, and items added later are not shown, unlike DevExpress, where the selection
        /// follows EditValue.
        /// </summary>
        public object EditValue { get; set; }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            int cols = Math.Max(1, Properties.Columns), w = Width / cols, h = 20;
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                var item = Properties.Items[i];
                var rb = new RadioButton { Text = item.Description, Bounds = new Rectangle(i % cols * w, i / cols * h, w, h), Checked = Equals(item.Value, EditValue) };
                rb.CheckedChanged += (s, e) => { if (rb.Checked) EditValue = item.Value; };
                Controls.Add(rb);
            }
        }
    }
}
