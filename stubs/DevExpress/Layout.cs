// Stand-in for the DevExpress layout control (DevExpress.XtraLayout and its Customization namespace):
// each item's Control is placed at the item's designer location and size inside the root group;
// when the window is resized the items without a fixed maximum size take up the difference.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Customization;

namespace DevExpress.XtraLayout.Customization
{
    /// <summary>Where the designer last showed its customization form; only stored.</summary>
    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, Custom }

    public class BaseLayoutItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public bool TextVisible { get; set; } = true;
        public Size TextSize { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        internal bool FixedWidth => SizeConstraintsType == SizeConstraintsType.Custom && MaxSize.Width > 0;
        internal bool FixedHeight => SizeConstraintsType == SizeConstraintsType.Custom && MaxSize.Height > 0;
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; } = true;
    }

    public class LayoutControl : Control, ISupportInitialize
    {
        // The root group's indent (10) plus each item's padding (2), as the designer's numbers show.
        const int Indent = 10, ItemPadding = 2;

        public LayoutControlGroup Root { get; set; }
        public List<BaseLayoutItem> HiddenItems { get; } = new List<BaseLayoutItem>();
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public StyleController StyleController { get; set; }
        public void BeginInit() { }
        public void EndInit() { PerformLayout(); }

        // Items scale with the form (AutoScaleMode), as the controls they hold do.
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            if (Root == null) return;
            foreach (BaseLayoutItem i in Root.Items.Concat(new[] { Root }))
            {
                i.Location = new Point((int)(i.Location.X * factor.Width), (int)(i.Location.Y * factor.Height));
                i.Size = new Size((int)(i.Size.Width * factor.Width), (int)(i.Size.Height * factor.Height));
                i.MaxSize = new Size((int)(i.MaxSize.Width * factor.Width), (int)(i.MaxSize.Height * factor.Height));
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (Root == null) return;
            var items = Root.Items.OfType<LayoutControlItem>().Where(i => i.Control != null).ToList();
            int dw = ClientSize.Width - Root.Size.Width, dh = ClientSize.Height - Root.Size.Height;
            foreach (var it in items)
            {
                // An item moves by the growth of the flexible items wholly before it on each axis.
                bool right = items.Any(o => !o.FixedWidth && o.Location.X + o.Size.Width <= it.Location.X);
                bool below = items.Any(o => !o.FixedHeight && o.Location.Y + o.Size.Height <= it.Location.Y);
                int x = it.Location.X + (right ? dw : 0), y = it.Location.Y + (below ? dh : 0);
                int w = it.Size.Width + (it.FixedWidth ? 0 : dw), h = it.Size.Height + (it.FixedHeight ? 0 : dh);
                it.Control.Bounds = new Rectangle(x + Indent + ItemPadding, y + Indent + ItemPadding,
                    System.Math.Max(0, w - 2 * ItemPadding), System.Math.Max(0, h - 2 * ItemPadding));
            }
            foreach (Control c in Controls)
                if (!items.Any(i => i.Control == c)) c.Visible = false;
        }
    }
}
