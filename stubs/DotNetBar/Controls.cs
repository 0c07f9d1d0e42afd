// Stand-in for the DevComponents DotNetBar controls: thin subclasses of the
// Windows Forms controls with the members the designer files set.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// ColorTable and PopupFont are only stored; the button draws as a plain Windows Forms button,
    /// not from a DotNetBar color table.
    /// </summary>
    public class ButtonX : Button
    {
        public eButtonColor ColorTable { get; set; }
        public Font PopupFont { get; set; }
    }

    public class LabelX : Label
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public int PaddingLeft { get; set; }
        public Color SingleLineColor { get; set; }

        private StringAlignment textAlignment;

        /// <summary>Kept, and given to the label's TextAlign.</summary>
        public StringAlignment TextAlignment
        {
            get { return textAlignment; }
            set
            {
                textAlignment = value;
                TextAlign = value == StringAlignment.Center ? ContentAlignment.MiddleCenter
                    : value == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            }
        }

        public Color TextColor
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }
    }

    public class PanelEx : Panel
    {
        public bool AntiAlias { get; set; }
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color DisabledBackColor { get; set; }
        public ItemStyle Style { get; } = new ItemStyle();
        public ItemStyle StyleMouseDown { get; } = new ItemStyle();
        public ItemStyle StyleMouseOver { get; } = new ItemStyle();
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class GroupPanel : Panel
    {
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color DisabledBackColor { get; set; }
        public bool DrawTitleBox { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        /// <summary>
        /// Draws only the text, at (2,2) in the fore color, over a plain panel. DrawTitleBox and
        /// the style objects are never read, unlike DotNetBar's GroupPanel, which draws a title box
        /// and styled borders from them.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Point(2, 2), ForeColor);
        }
    }

    public class CheckBoxX : CheckBox
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public object CheckValue { get; set; }
        public eCheckBoxStyle CheckBoxStyle { get; set; }

        protected override void OnClick(EventArgs e)
        {
            if (CheckBoxStyle != eCheckBoxStyle.RadioButton || !AutoCheck)
            {
                base.OnClick(e);
                return;
            }

            // A radio button is only ever checked by a click, never unchecked.
            Checked = true;
            AutoCheck = false;
            try
            {
                base.OnClick(e);
            }
            finally
            {
                AutoCheck = true;
            }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (CheckBoxStyle == eCheckBoxStyle.RadioButton && Checked && Parent != null)
            {
                foreach (Control control in Parent.Controls)
                {
                    CheckBoxX sibling = control as CheckBoxX;
                    if (sibling != null && sibling != this
                        && sibling.CheckBoxStyle == eCheckBoxStyle.RadioButton)
                    {
                        sibling.Checked = false;
                    }
                }
            }
            base.OnCheckedChanged(e);
        }
    }

    public class ComboBoxEx : ComboBox
    {
    }
}

namespace DevComponents.DotNetBar.Ribbon
{
    public class RibbonClientPanel : Panel
    {
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
    }
}
