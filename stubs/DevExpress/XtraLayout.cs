// Stand-in for DevExpress.XtraLayout, DevExpress.XtraTab and DevExpress.XtraSplashScreen (the
// DevExpress WinForms suite, not served here). A LayoutControl places each item's control in the
// item's cell (item padding 2, caption above or to the left) and paints the captions and group
// titles; hidden items hide their controls. An XtraTabControl is a TabControl.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never }
}

namespace DevExpress.XtraLayout
{
    using DevExpress.XtraLayout.Utils;

    public enum SizeConstraintsType { Default, Custom }

    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size TextSize { get; set; }
        public bool TextVisible { get; set; } = true;
        public Locations TextLocation { get; set; }
        /// <summary>
        /// MinSize, MaxSize, SizeConstraintsType and AllowHotTrack are never read here. Each item
        /// keeps its own Location and Size, and nothing stretches as the control resizes, unlike
        /// DevExpress, which sizes items to fill the layout.
        /// </summary>
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public bool AllowHotTrack { get; set; }
        public LayoutVisibility Visibility { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Places the item at an origin of its layout; hidden items hide their controls.</summary>
        internal abstract void Dispor(Point origem, bool visivel, List<(Rectangle, string, bool)> textos);

        protected void Legenda(Rectangle celula, List<(Rectangle, string, bool)> textos)
        {
            if (!TextVisible || string.IsNullOrEmpty(Text)) return;
            // Only Top is told apart here, so any other TextLocation puts the caption on the left,
            // though DevExpress can also place it on the right or below.
            var topo = TextLocation == Locations.Top;
            var largura = topo ? celula.Width - 4 : Math.Max(TextSize.Width, 1);
            textos.Add((new Rectangle(celula.X + 2, celula.Y + 2, largura, Math.Max(TextSize.Height, 13)), Text, false));
        }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();

        internal override void Dispor(Point origem, bool visivel, List<(Rectangle, string, bool)> textos)
        {
            visivel &= Visibility != LayoutVisibility.Never;
            if (Control != null) Control.Visible = visivel;
            if (!visivel) return;
            var celula = new Rectangle(origem + (Size)Location, Size);
            Legenda(celula, textos);
            var area = Rectangle.Inflate(celula, -2, -2);
            if (TextVisible && !string.IsNullOrEmpty(Text))
            {
                if (TextLocation == Locations.Top) { area.Y += TextSize.Height + 3; area.Height -= TextSize.Height + 3; }
                else { area.X += TextSize.Width + 5; area.Width -= TextSize.Width + 5; }
            }
            if (Control != null) Control.Bounds = area;
        }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        internal override void Dispor(Point origem, bool visivel, List<(Rectangle, string, bool)> textos) { }
    }

    public class SimpleLabelItem : BaseLayoutItem
    {
        internal override void Dispor(Point origem, bool visivel, List<(Rectangle, string, bool)> textos)
        {
            if (visivel && Visibility != LayoutVisibility.Never) Legenda(new Rectangle(origem + (Size)Location, Size), textos);
        }
    }

    public class LayoutGroupItemCollection : List<BaseLayoutItem>
    {
        public void AddRange(BaseLayoutItem[] itens) => base.AddRange(itens);
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutGroupItemCollection Items { get; } = new LayoutGroupItemCollection();
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        /// <summary>
        /// Never read here, so every bordered group gets the same single-line frame.
        /// </summary>
        public GroupStyle GroupStyle { get; set; }

        /// <summary>Items sit inside the group's frame, or indented by 10 without one.</summary>
        internal override void Dispor(Point origem, bool visivel, List<(Rectangle, string, bool)> textos)
        {
            visivel &= Visibility != LayoutVisibility.Never;
            var caixa = new Rectangle(origem + (Size)Location, Size);
            var dentro = GroupBordersVisible ? new Size(12, 30) : EnableIndentsWithoutBorders == DefaultBoolean.True ? new Size(10, 10) : Size.Empty;
            if (visivel && GroupBordersVisible) textos.Add((caixa, TextVisible ? Text : null, true));
            foreach (var item in Items) item.Dispor(caixa.Location + dentro, visivel, textos);
        }
    }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class LayoutControl : Panel, ISupportInitialize
    {
        private readonly List<(Rectangle, string, bool)> textos = new List<(Rectangle, string, bool)>();

        public LayoutControl() { AutoScroll = true; }

        public LayoutControlGroup Root { get; set; }
        public LayoutGroupItemCollection HiddenItems { get; } = new LayoutGroupItemCollection();
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        public void BeginInit() { }
        public void EndInit() => Dispor();

        private void Dispor()
        {
            textos.Clear();
            Root?.Dispor(AutoScrollPosition, true, textos);
            foreach (var item in HiddenItems) item.Dispor(Point.Empty, false, textos);
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (Root != null && e.AffectedControl == this) Dispor();
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            Dispor();
        }

        /// <summary>The captions of the items and the frames and titles of the groups.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var (area, texto, grupo) in textos)
            {
                if (grupo)
                {
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, area.X, area.Y, area.Width - 1, area.Height - 1);
                    if (texto != null) TextRenderer.DrawText(e.Graphics, texto, Font, new Point(area.X + 6, area.Y + 6), ForeColor);
                }
                else TextRenderer.DrawText(e.Graphics, texto, Font, area, ForeColor, TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
        }
    }
}

namespace DevExpress.XtraTab
{
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    public class XtraTabPage : TabPage
    {
        public ImageOptions ImageOptions { get; } = new ImageOptions();

        /// <summary>A disabled page shows, and its controls take no input.</summary>
        public bool PageEnabled
        {
            // The tab of a disabled page can still be selected here, unlike DevExpress, which
            // greys the tab out and does not let it be chosen.
            get => Enabled;
            set => Enabled = value;
        }
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage anterior;

        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set => SelectedTab = value;
        }

        public event TabPageChangedEventHandler SelectedPageChanged;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var atual = SelectedTabPage;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(anterior, atual));
            anterior = atual;
        }

        public void BeginInit() { }
        public void EndInit() => anterior = SelectedTabPage;
    }
}

namespace DevExpress.XtraSplashScreen
{
    /// <summary>A wait screen; the form declares one and never creates it.</summary>
    public class SplashScreenManager : Component
    {
    }
}
