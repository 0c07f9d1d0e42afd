// Stand-in for the DevComponents DotNetBar controls: only the enums and style
// objects the designer files set. Style objects only keep what they are given.
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public enum eBorderType { None, SingleLine }

    public enum eButtonColor { Flat, OrangeWithBackground }

    public enum eCheckBoxStyle { CheckBox, RadioButton }

    public enum eColorSchemePart
    {
        None,
        BarBackground,
        BarBackground2,
        PanelBackground,
        PanelBackground2,
        PanelBorder,
        PanelText
    }

    public enum eCornerType { Square, Rounded }

    /// <summary>
    /// Only Office2007 is declared; DotNetBar's eDotNetBarStyle has several more styles, which code
    /// built against this stub cannot name.
    /// </summary>
    public enum eDotNetBarStyle { Office2007 }

    public enum eStyleBackgroundImage { TopRight }

    public enum eStyleBorderType { None, Solid }

    public enum eStyleTextAlignment { Near, Center, Far }

    public class ElementStyle
    {
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public int CornerDiameter { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int BorderTopWidth { get; set; }
        public eStyleBackgroundImage BackgroundImagePosition { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderBottomColor { get; set; }
        public Color BorderLeftColor { get; set; }
        public Color BorderRightColor { get; set; }
        public Color BorderTopColor { get; set; }
        public string Class { get; set; }
        public eCornerType CornerType { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
    }

    public class ColorEx
    {
        public Color Color { get; set; }
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    public class ItemStyle
    {
        public ItemStyle()
        {
            BackColor1 = new ColorEx();
            BackColor2 = new ColorEx();
            BorderColor = new ColorEx();
        }

        public StringAlignment Alignment { get; set; }
        public ColorEx BackColor1 { get; private set; }
        public ColorEx BackColor2 { get; private set; }
        public ColorEx BorderColor { get; private set; }
        public eBorderType Border { get; set; }
        public int GradientAngle { get; set; }
    }
}

namespace DevComponents.Editors
{
    public class ComboItem
    {
        public string Text { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
