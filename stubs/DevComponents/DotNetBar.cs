// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar, .Controls, .Validator and
// DevComponents.Editors; WinForms controls not served here). A Bar shows its items in a ToolStrip
// and clicks a ButtonItem on its shortcut key (asked by OfficeForm and XtraForm); the buttons,
// labels, panels, text and combo boxes are the plain WinForms ones. Colour schemes and styles are
// accepted and change nothing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A Bar turns its items into ToolStrip items whenever Montar rebuilds it. Each BaseItem keeps
    /// its created view in Vista, so later Text, Enabled, Visible and Image changes reach the
    /// strip. Bar answers key presses through its Atalhos.IAtalhos implementation. Each item
    /// matches the key against the names of its eShortcut values and then asks its sub-items in
    /// turn.
    /// </summary>
    public enum eBorderSide { None, Left }
    public enum eBorderType { None, SingleLine }
    public enum eButtonColor { BlueOrb, OrangeWithBackground }
    public enum eButtonStyle { Default, ImageAndText }
    public enum eButtonTextAlignment { Left, Center }
    public enum eColorSchemePart { None, BarBackground, BarBackground2, ItemHotBackground, ItemHotBackground2, ItemHotBorder, ItemHotText, ItemPressedBackground, ItemPressedBackground2, ItemPressedBorder, ItemPressedText, ItemText, PanelBackground, PanelBackground2, PanelBorder, PanelText }
    public enum eCornerType { Square, Rounded }
    public enum eDotNetBarStyle { OfficeXP, Office2003, Office2007, Office2013, StyleManagerControlled }
    public enum eImagePosition { Left, Top }
    public enum eMenuVisibility { VisibleAlways }
    public enum eShortcut { None, F6, F7, F8, F12 }
    public enum eStyle { Office2007Black }
    public enum eStyleBorderType { None, Solid }
    public enum eStyleTextAlignment { Near, Center }
    public enum eTooltipColor { Default }

    /// <summary>The application's DotNetBar style; accepted and changes nothing.</summary>
    public static class StyleManager
    {
        public static eStyle Style { get; set; }
        public static Color ColorTint { get; set; }
    }

    public class OfficeForm : Form
    {
        /// <summary>Glass frame; the form keeps its plain frame.</summary>
        public bool EnableGlass { get; set; }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) =>
            Atalhos.Processar(this, keyData) || base.ProcessCmdKey(ref msg, keyData);
    }

    public class SubItemsCollection : List<BaseItem>
    {
        private readonly Action mudou;
        internal SubItemsCollection(Action mudou) { this.mudou = mudou; }

        /// <summary>
        /// Only AddRange makes the bar rebuild. Items put in with Add, Insert or Remove change the
        /// list, but the strip shows them only after the next AddRange, whereas DotNetBar's
        /// collection updates the bar on each change. A ButtonItem's SubItems has no callback at
        /// all, so its drop-down keeps the sub-items it had when the bar was built.
        /// </summary>
        public void AddRange(BaseItem[] itens)
        {
            base.AddRange(itens);
            mudou?.Invoke();
        }
    }

    /// <summary>An item of a bar: shown as a tool strip item, clicked by its shortcuts.</summary>
    public abstract class BaseItem : Component
    {
        private string text;
        private bool enabled = true, visible = true;
        protected ToolStripItem Vista;

        protected BaseItem() { SubItems = new SubItemsCollection(null); }

        public string Name { get; set; }
        public string GlobalName { get; set; }
        public bool BeginGroup { get; set; }
        public AccessibleRole AccessibleRole { get; set; }
        public SubItemsCollection SubItems { get; }
        public List<eShortcut> Shortcuts { get; } = new List<eShortcut>();
        public event EventHandler Click;

        public virtual string Text { get => text; set { text = value; Atualizar(); } }
        public bool Enabled { get => enabled; set { enabled = value; Atualizar(); } }
        public bool Visible { get => visible; set { visible = value; Atualizar(); } }

        protected void RaiseClick() => Click?.Invoke(this, EventArgs.Empty);

        internal abstract ToolStripItem Criar();

        internal ToolStripItem Mostrar()
        {
            Vista = Criar();
            Atualizar();
            return Vista;
        }

        protected virtual void Atualizar()
        {
            if (Vista == null) return;
            if (!(Vista is ToolStripTextBox)) Vista.Text = Text;
            Vista.Enabled = enabled;
            Vista.Visible = visible;
        }

        /// <summary>Clicks this item or a sub-item whose shortcut is the key.</summary>
        internal bool Atalho(Keys tecla)
        {
            if (!enabled || !visible) return false;
            if (Shortcuts.Any(s => s != eShortcut.None && (Keys)Enum.Parse(typeof(Keys), s.ToString()) == tecla))
            {
                RaiseClick();
                return true;
            }
            return SubItems.Any(i => i.Atalho(tecla));
        }
    }

    public class ButtonItem : BaseItem
    {
        private Image image;

        public eButtonStyle ButtonStyle { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public Size ImageFixedSize { get; set; }

        public Image Image
        {
            get => image;
            set { image = value; Atualizar(); }
        }

        internal override ToolStripItem Criar()
        {
            ToolStripItem b;
            if (SubItems.Count > 0)
            {
                var menu = new ToolStripDropDownButton();
                menu.DropDownItems.AddRange(SubItems.Select(i => i.Mostrar()).ToArray());
                b = menu;
            }
            else b = new ToolStripButton();
            b.TextImageRelation = ImagePosition == eImagePosition.Top ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
            b.Click += (s, e) => RaiseClick();
            return b;
        }

        protected override void Atualizar()
        {
            base.Atualizar();
            if (Vista != null) Vista.Image = image;
        }
    }

    public class LabelItem : BaseItem
    {
        internal override ToolStripItem Criar() => new ToolStripLabel();
    }

    /// <summary>A captioned text box in a bar.</summary>
    public class TextBoxItem : BaseItem
    {
        private readonly ToolStripTextBox caixa = new ToolStripTextBox();

        public string Caption { get; set; }
        public Color WatermarkColor { get; set; }
        public int MaxLength { get => caixa.MaxLength; set => caixa.MaxLength = value; }
        public int TextBoxWidth { get => caixa.Width; set { caixa.AutoSize = false; caixa.Width = value; } }
        public override string Text { get => caixa.Text; set => caixa.Text = value; }

        internal override ToolStripItem Criar()
        {
            caixa.ToolTipText = Caption;
            return caixa;
        }
    }

    /// <summary>A bar slot for a control; none is set in the forms, so it shows nothing.</summary>
    public class ControlContainerItem : BaseItem
    {
        public bool AllowItemResize { get; set; }
        public eMenuVisibility MenuVisibility { get; set; }
        internal override ToolStripItem Criar() => new ToolStripLabel();
    }

    /// <summary>A tool bar of items; controls added to it show over the strip.</summary>
    public class Bar : Control, ISupportInitialize, Atalhos.IAtalhos
    {
        private readonly ToolStrip barra = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };

        public Bar()
        {
            Items = new SubItemsCollection(Montar);
            Controls.Add(barra);
        }

        public SubItemsCollection Items { get; }
        public int DockLine { get; set; }
        public bool Stretch { get; set; }
        public bool IsMaximized { get; set; }
        public eDotNetBarStyle Style { get; set; }

        private void Montar()
        {
            barra.Items.Clear();
            foreach (var item in Items)
            {
                if (item.BeginGroup && barra.Items.Count > 0) barra.Items.Add(new ToolStripSeparator());
                barra.Items.Add(item.Mostrar());
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != barra) barra.SendToBack();
        }

        bool Atalhos.IAtalhos.Processar(Keys tecla) => Enabled && Items.Any(i => i.Atalho(tecla));

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ButtonX : Button
    {
        private string tooltip;

        public ButtonX() { TextImageRelation = TextImageRelation.ImageBeforeText; }

        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public Size ImageFixedSize { get; set; }
        public eButtonTextAlignment TextAlignment { get; set; }

        public string Tooltip
        {
            get => tooltip;
            set { tooltip = value; Dicas.Definir(this, value); }
        }
    }

    /// <summary>Background, border and text style of an element; accepted and changes nothing.</summary>
    public class ElementStyle
    {
        public eCornerType CornerType { get; set; }
        public int CornerDiameter { get; set; }
        public string Class { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int BorderTopWidth { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
    }

    public class ItemStyleColor
    {
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    public class ItemStyle
    {
        public StringAlignment Alignment { get; set; }
        public ItemStyleColor BackColor1 { get; } = new ItemStyleColor();
        public ItemStyleColor BackColor2 { get; } = new ItemStyleColor();
        public ItemStyleColor BorderColor { get; } = new ItemStyleColor();
        public ItemStyleColor ForeColor { get; } = new ItemStyleColor();
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; }
        public int GradientAngle { get; set; }
    }

    public class LabelX : Label
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public StringAlignment TextAlignment
        {
            get => TextAlign == ContentAlignment.MiddleCenter ? StringAlignment.Center : TextAlign == ContentAlignment.MiddleRight ? StringAlignment.Far : StringAlignment.Near;
            set => TextAlign = value == StringAlignment.Center ? ContentAlignment.MiddleCenter : value == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
        }
    }

    /// <summary>
    /// A panel that shows its Text and, like a button, can be a form's Cancel/Accept button:
    /// clicking it sets its DialogResult on the form.
    /// </summary>
    public class PanelEx : Panel, IButtonControl
    {
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color DisabledBackColor { get; set; }
        public ItemStyle Style { get; } = new ItemStyle();
        public ItemStyle StyleMouseDown { get; } = new ItemStyle();
        public ItemStyle StyleMouseOver { get; } = new ItemStyle();
        public DialogResult DialogResult { get; set; }

        [Browsable(true)]
        public override string Text { get => base.Text; set { base.Text = value; Invalidate(); } }

        public void NotifyDefault(bool value) { }
        public void PerformClick() => OnClick(EventArgs.Empty);

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            var form = FindForm();
            if (form != null && DialogResult != DialogResult.None) form.DialogResult = DialogResult;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (string.IsNullOrEmpty(Text)) return;
            using (var f = new StringFormat { Alignment = Style.Alignment, LineAlignment = StringAlignment.Center })
            using (var pincel = new SolidBrush(ForeColor))
                e.Graphics.DrawString(Text, Font, pincel, ClientRectangle, f);
        }
    }

    public class SuperTooltipInfo
    {
        public SuperTooltipInfo(string headerText, string bodyText, string footerText, Image bodyImage, Image footerImage, eTooltipColor color) { }
    }

    /// <summary>The form's tool tip provider; no control is given a tool tip through it.</summary>
    public class SuperTooltip : Component
    {
        public SuperTooltipInfo DefaultTooltipSettings { get; set; }
        public string LicenseKey { get; set; }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    using DevComponents.DotNetBar;

    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
    }

    /// <summary>A combo box; with DrawMode OwnerDrawFixed it draws its items' text itself.</summary>
    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }
        public bool FocusCuesEnabled { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0) TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    /// <summary>A titled panel (a group box).</summary>
    public class GroupPanel : GroupBox
    {
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color DisabledBackColor { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
    }

    /// <summary>A busy indicator: an arc that turns while the control is visible.</summary>
    public class CircularProgress : Control
    {
        private readonly Timer relogio = new Timer { Interval = 100 };
        private int angulo;

        public CircularProgress()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            relogio.Tick += (s, e) => { angulo = (angulo + 30) % 360; Invalidate(); };
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // In this stub the arc turns whenever the control is visible. DotNetBar's
            // CircularProgress turns only while IsRunning is true, and this stub has no IsRunning.
            relogio.Enabled = Visible;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var lado = Math.Min(Width, Height) - 8;
            if (lado <= 0) return;
            using (var caneta = new Pen(ForeColor, 4))
                e.Graphics.DrawArc(caneta, (Width - lado) / 2, (Height - lado) / 2, lado, lado, angulo, 270);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) relogio.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevComponents.DotNetBar.Validator
{
    public enum eHighlightColor { None, Red }

    /// <summary>A required-field rule; the forms create these and attach them to no control.</summary>
    public class RequiredFieldValidator
    {
        public RequiredFieldValidator(string errorMessage) { ErrorMessage = errorMessage; }
        public string ErrorMessage { get; set; }
        public eHighlightColor HighlightColor { get; set; }
    }
}

namespace DevComponents.Editors
{
    /// <summary>An item of a ComboBoxEx, shown by its Text.</summary>
    public class ComboItem
    {
        public string Text { get; set; }
        public override string ToString() => Text;
    }
}
