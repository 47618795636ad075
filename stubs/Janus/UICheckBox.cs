// Stand-in for the Janus check box: a WinForms check box drawn as a toggle button.
using System.Windows.Forms;

namespace Janus.Windows.EditControls
{
    public enum TextAlignment
    {
        Near,
        Center,
        Far
    }

    public class UICheckBox : CheckBox
    {
        private TextAlignment textAlignment;

        public UICheckBox()
        {
            Appearance = System.Windows.Forms.Appearance.Button;
        }

        public TextAlignment TextAlignment
        {
            get { return textAlignment; }
            set
            {
                textAlignment = value;
                TextAlign = value == TextAlignment.Center ? System.Drawing.ContentAlignment.MiddleCenter
                    : value == TextAlignment.Far ? System.Drawing.ContentAlignment.MiddleRight
                    : System.Drawing.ContentAlignment.MiddleLeft;
            }
        }
    }
}
