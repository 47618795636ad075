// Stand-in for DevExpress.Utils, DevExpress.Data and DevExpress.Skins: the enums, appearances and
// look-and-feel settings the program sets, applied to plain WinForms where they change the looks.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    /// <summary>Colours and font of a control, a cell or a format rule; Changed lets the owner repaint.</summary>
    public class AppearanceObject
    {
        Color backColor, foreColor;
        Font font;
        internal Action Changed;

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Color BackColor { get { return backColor; } set { backColor = value; Changed?.Invoke(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Changed?.Invoke(); } }
        public Font Font { get { return font; } set { font = value; Changed?.Invoke(); } }

        internal void ApplyTo(Control c)
        {
            if (!backColor.IsEmpty) c.BackColor = backColor;
            if (!foreColor.IsEmpty) c.ForeColor = foreColor;
            if (font != null) c.Font = font;
        }

        /// <summary>Colours a cell style; with selection, also the cell of the focused row.</summary>
        internal void ApplyTo(DataGridViewCellStyle s, bool selection)
        {
            if (!backColor.IsEmpty) s.BackColor = backColor;
            if (!foreColor.IsEmpty) s.ForeColor = foreColor;
            if (font != null) s.Font = font;
            if (selection && !backColor.IsEmpty) { s.SelectionBackColor = backColor; s.SelectionForeColor = s.ForeColor; }
        }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.Skins
{
    /// <summary>The skin settings of a StyleController (StyleController.LookAndFeel); only stored.</summary>
    public class SkinLookAndFeel
    {
        public string SkinName { get; set; } = "";
        public Color SkinMaskColor { get; set; }
        public Color SkinMaskColor2 { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
    }
}
