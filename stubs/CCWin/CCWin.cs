// Stand-in for the skin library CCWin (namespaces CCWin, CCWin.SkinClass, CCWin.SkinControl), which
// no registry serves. Each skin control is the plain Windows Forms control it dresses; the look-only
// properties (colours, images, radii) are plain auto-properties that change nothing on screen.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace CCWin
{
    /// <summary>皮肤窗体：一个普通窗体。</summary>
    public class CCSkinMain : Form
    {
        public Rectangle BackRectangle { get; set; }
        public bool CanResize { get; set; }
        public bool MdiAutoScroll { get; set; }
        public int Radius { get; set; }
        public SkinClass.RoundStyle RoundStyle { get; set; }
        public Color ShadowColor { get; set; }
        public Point TitleOffset { get; set; }
    }
}

namespace CCWin.SkinClass
{
    public enum ControlState
    {
        Normal,
        Hover,
        Pressed,
        Focused
    }

    public enum RoundStyle
    {
        None,
        All,
        Left,
        Right,
        Top,
        Bottom
    }

    public enum AnimationType
    {
        Custom,
        Rotate,
        HorizSlide,
        VertSlide,
        Scale,
        ScaleAndRotate,
        HorizSlideAndRotate,
        ScaleAndHorizSlide,
        Transparent,
        Leaf,
        Mosaic,
        Particles,
        VertBlind,
        HorizBlind
    }
}

namespace CCWin.SkinControl
{
    using CCWin.SkinClass;

    public class SkinButton : Button
    {
        public SkinButton()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public ControlState ControlState { get; set; }
        public Image DownBack { get; set; }
        public Image MouseBack { get; set; }
        public Image NormlBack { get; set; }
    }

    public class SkinLabel : Label
    {
        public SkinLabel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public Color BorderColor { get; set; }
    }

    /// <summary>画一条横线的控件。</summary>
    public class SkinLine : Control
    {
        public SkinLine()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        private Color lineColor = Color.Black;
        private int lineHeight = 1;

        public Color LineColor
        {
            get { return lineColor; }
            set { lineColor = value; Invalidate(); }
        }

        public int LineHeight
        {
            get { return lineHeight; }
            set { lineHeight = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new Pen(lineColor, lineHeight))
            {
                int y = Height / 2;
                e.Graphics.DrawLine(pen, 0, y, Width, y);
            }
        }
    }

    public class SkinMenuStrip : MenuStrip
    {
        public Color Arrow { get; set; }
        public Color Back { get; set; }
        public int BackRadius { get; set; }
        public Rectangle BackRectangle { get; set; }
        public Color Base { get; set; }
        public Color BaseFore { get; set; }
        public bool BaseForeAnamorphosis { get; set; }
        public int BaseForeAnamorphosisBorder { get; set; }
        public Color BaseForeAnamorphosisColor { get; set; }
        public Color BaseHoverFore { get; set; }
        public bool BaseItemAnamorphosis { get; set; }
        public Color BaseItemBorder { get; set; }
        public bool BaseItemBorderShow { get; set; }
        public Image BaseItemDown { get; set; }
        public Color BaseItemHover { get; set; }
        public Image BaseItemMouse { get; set; }
        public Color BaseItemPressed { get; set; }
        public int BaseItemRadius { get; set; }
        public RoundStyle BaseItemRadiusStyle { get; set; }
        public Color BaseItemSplitter { get; set; }
        public Color DropDownImageSeparator { get; set; }
        public Color Fore { get; set; }
        public Color HoverFore { get; set; }
        public bool ItemAnamorphosis { get; set; }
        public Color ItemBorder { get; set; }
        public bool ItemBorderShow { get; set; }
        public Color ItemHover { get; set; }
        public Color ItemPressed { get; set; }
        public int ItemRadius { get; set; }
        public RoundStyle ItemRadiusStyle { get; set; }
        public RoundStyle RadiusStyle { get; set; }
        public bool SkinAllColor { get; set; }
        public bool TitleAnamorphosis { get; set; }
        public Color TitleColor { get; set; }
        public int TitleRadius { get; set; }
        public RoundStyle TitleRadiusStyle { get; set; }
    }

    public class SkinTabControl : TabControl
    {
        public enum ePageImagePosition
        {
            Left,
            Top,
            Right,
            Bottom
        }

        public AnimationType AnimatorType { get; set; }
        public Rectangle CloseRect { get; set; }
        public Image HeadBack { get; set; }
        public Point ImgTxtOffset { get; set; }
        public Image PageArrowDown { get; set; }
        public Image PageArrowHover { get; set; }
        public Image PageCloseHover { get; set; }
        public Image PageCloseNormal { get; set; }
        public Image PageDown { get; set; }
        public Image PageHover { get; set; }
        public ePageImagePosition PageImagePosition { get; set; }
        public Image PageNorml { get; set; }
    }

    public class SkinTabPage : TabPage
    {
        public Image TabItemImage { get; set; }
    }

    /// <summary>带水印属性的文本框，即 SkinTextBox 里的 SkinTxt。</summary>
    public class WaterTextBox : TextBox
    {
        public Color WaterColor { get; set; }
        public string WaterText { get; set; }
    }

    /// <summary>包着一个 SkinTxt 文本框的容器；文本类属性都交给 SkinTxt。</summary>
    public class SkinTextBox : UserControl
    {
        private readonly WaterTextBox skinTxt = new WaterTextBox();

        public SkinTextBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            skinTxt.Dock = DockStyle.Fill;
            Controls.Add(skinTxt);
        }

        public WaterTextBox SkinTxt
        {
            get { return skinTxt; }
        }

        [Browsable(true)]
        public override string Text
        {
            get { return skinTxt.Text; }
            set { skinTxt.Text = value; }
        }

        public string[] Lines
        {
            get { return skinTxt.Lines; }
            set { skinTxt.Lines = value; }
        }

        public bool Multiline
        {
            get { return skinTxt.Multiline; }
            set { skinTxt.Multiline = value; }
        }

        public bool ReadOnly
        {
            get { return skinTxt.ReadOnly; }
            set { skinTxt.ReadOnly = value; }
        }

        public ScrollBars ScrollBars
        {
            get { return skinTxt.ScrollBars; }
            set { skinTxt.ScrollBars = value; }
        }

        public int MaxLength
        {
            get { return skinTxt.MaxLength; }
            set { skinTxt.MaxLength = value; }
        }

        public bool WordWrap
        {
            get { return skinTxt.WordWrap; }
            set { skinTxt.WordWrap = value; }
        }

        public HorizontalAlignment TextAlign
        {
            get { return skinTxt.TextAlign; }
            set { skinTxt.TextAlign = value; }
        }

        public Image DownBack { get; set; }
        public Image Icon { get; set; }
        public bool IconIsButton { get; set; }
        public ControlState IconMouseState { get; set; }
        public char IsPasswordChat { get; set; }
        public bool IsSystemPasswordChar { get; set; }
        public Image MouseBack { get; set; }
        public ControlState MouseState { get; set; }
        public Image NormlBack { get; set; }
        public Color WaterColor { get; set; }
        public string WaterText { get; set; }
    }

    /// <summary>列表项；资源文件里以其文字保存。</summary>
    [TypeConverter(typeof(SkinListBoxItemConverter))]
    public class SkinListBoxItem
    {
        public SkinListBoxItem()
        {
        }

        public SkinListBoxItem(string text)
        {
            Text = text;
        }

        public string Text { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }

    public class SkinListBoxItemConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            return text != null ? new SkinListBoxItem(text) : base.ConvertFrom(context, culture, value);
        }
    }

    /// <summary>列表项集合，存放在列表框自身的项里。</summary>
    public class SkinListBoxItemCollection
    {
        private readonly ListBox.ObjectCollection items;

        internal SkinListBoxItemCollection(ListBox.ObjectCollection items)
        {
            this.items = items;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public SkinListBoxItem this[int index]
        {
            get { return (SkinListBoxItem)items[index]; }
        }

        public void Add(SkinListBoxItem item)
        {
            items.Add(item);
        }

        public void AddRange(SkinListBoxItem[] range)
        {
            items.AddRange(range);
        }

        public void RemoveAt(int index)
        {
            items.RemoveAt(index);
        }

        public void Clear()
        {
            items.Clear();
        }
    }

    public class SkinListBox : ListBox
    {
        private readonly SkinListBoxItemCollection skinItems;

        public SkinListBox()
        {
            skinItems = new SkinListBoxItemCollection(base.Items);
        }

        public new SkinListBoxItemCollection Items
        {
            get { return skinItems; }
        }

        public Image Back { get; set; }
        public Color MouseColor { get; set; }
        public Color RowBackColor2 { get; set; }
        public Color SelectedColor { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < base.Items.Count)
            {
                TextRenderer.DrawText(e.Graphics, base.Items[e.Index].ToString(), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
