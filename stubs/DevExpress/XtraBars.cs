// Stand-in for DevExpress.XtraBars (the DevExpress WinForms suite, not served here): a BarManager
// shows each Bar as a ToolStrip in the form's dock control, its items as buttons, labels, check
// buttons or text boxes, and runs an item's ItemClick on its shortcut key (asked by XtraForm). A
// PopupMenu shows its items as a context menu. Customization and paint options change nothing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarAutoPopupMode { Default, OnlyMenus, Standalone }
    public enum BarButtonStyle { Default, DropDown }
    public enum BarCanDockStyle { All, Top }
    public enum BarDockStyle { None, Top }
    public enum BarItemPaintStyle { Standard, Caption, CaptionGlyph, CaptionInMenu }
    public enum BarItemVisibility { Always, Never }
    public enum BarLinkUserDefines { None, PaintStyle }

    public class BarShortcut
    {
        public BarShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        /// <summary>
        /// In this stub the user-define, paint style, caption, flag and width arguments are dropped
        /// and only the item is kept, while DevExpress applies them to the link.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) : this(item) { }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string text, bool flag1, bool flag2, bool flag3, int width) : this(item) { }
        public BarItem Item { get; }
    }

    public class LinksPersistInfoCollection : List<LinkPersistInfo>
    {
        public void AddRange(LinkPersistInfo[] links) => base.AddRange(links);
    }

    public class BarItemImageOptions : ImageOptions
    {
    }

    /// <summary>An item of a bar or menu; it raises ItemClick when clicked or on its shortcut.</summary>
    public abstract class BarItem : Component
    {
        private string caption;
        private bool enabled = true;
        private BarItemVisibility visibility;
        private readonly List<ToolStripItem> vistas = new List<ToolStripItem>();

        public string Name { get; set; }
        public int Id { get; set; }
        public string Hint { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public BarShortcut ItemShortcut { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public event ItemClickEventHandler ItemClick;

        public string Caption { get => caption; set { caption = value; Atualizar(); } }
        public bool Enabled { get => enabled; set { enabled = value; Atualizar(); } }
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; Atualizar(); } }

        internal bool Ativo => enabled && visibility != BarItemVisibility.Never;

        public void PerformClick() => ItemClick?.Invoke(this, new ItemClickEventArgs(this));

        /// <summary>What the item's shortcut does: a click.</summary>
        internal virtual void Acionar() => PerformClick();

        /// <summary>The item as shown in a tool bar.</summary>
        internal ToolStripItem Vista()
        {
            var vista = CriarVista();
            vistas.Add(vista);
            Atualizar(vista);
            return vista;
        }

        /// <summary>The item as a menu entry (rebuilt each time the menu opens).</summary>
        internal ToolStripItem ItemDeMenu()
        {
            var item = new ToolStripMenuItem(Caption, ImageOptions.Image, (s, e) => PerformClick());
            Atualizar(item);
            return item;
        }

        protected virtual ToolStripItem CriarVista()
        {
            var b = new ToolStripButton { TextImageRelation = TextImageRelation.ImageAboveText };
            b.Click += (s, e) => PerformClick();
            return b;
        }

        private void Atualizar()
        {
            foreach (var v in vistas) Atualizar(v);
        }

        protected virtual void Atualizar(ToolStripItem v)
        {
            v.Text = Caption;
            v.Image = ImageOptions.LargeImage ?? ImageOptions.Image;
            v.Enabled = enabled;
            v.Visible = visibility != BarItemVisibility.Never;
            // In this stub SuperTip is never shown, and a shortcut replaces Hint with the caption
            // and key, while DevExpress shows the super tool tip whenever one is set.
            v.ToolTipText = ItemShortcut == null ? Hint : $"{Caption} ({new KeysConverter().ConvertToString(ItemShortcut.Key)})";
        }
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonStyle ButtonStyle { get; set; }
        public bool ActAsDropDown { get; set; }
        public PopupMenu DropDownControl { get; set; }

        private ToolStripDropDownButton menu;

        /// <summary>With a drop-down menu, the button (or its shortcut) clicks the item and then opens the menu.</summary>
        protected override ToolStripItem CriarVista()
        {
            if (DropDownControl == null || (!ActAsDropDown && ButtonStyle != BarButtonStyle.DropDown)) return base.CriarVista();
            var b = menu = new ToolStripDropDownButton { TextImageRelation = TextImageRelation.ImageAboveText };
            b.DropDownItems.Add(new ToolStripSeparator());
            b.DropDownOpening += (s, e) =>
            {
                PerformClick();
                b.DropDownItems.Clear();
                b.DropDownItems.AddRange(DropDownControl.Itens());
            };
            return b;
        }

        internal override void Acionar()
        {
            if (menu != null) menu.ShowDropDown();
            else base.Acionar();
        }
    }

    public class BarLargeButtonItem : BarButtonItem
    {
    }

    public class BarStaticItem : BarItem
    {
        protected override ToolStripItem CriarVista() => new ToolStripLabel();
    }

    public class BarHeaderItem : BarStaticItem
    {
    }

    public class BarCheckItem : BarItem
    {
        private bool marcado;

        public bool Checked
        {
            get => marcado;
            set
            {
                if (marcado == value) return;
                marcado = value;
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this));
            }
        }

        public bool BindableChecked { get => Checked; set => Checked = value; }
        public event ItemClickEventHandler CheckedChanged;

        protected override ToolStripItem CriarVista()
        {
            var b = new ToolStripButton { CheckOnClick = true, Checked = marcado };
            b.CheckedChanged += (s, e) => Checked = b.Checked;
            b.Click += (s, e) => PerformClick();
            CheckedChanged += (s, e) => b.Checked = marcado;
            return b;
        }
    }

    public class BarToggleSwitchItem : BarCheckItem
    {
    }

    /// <summary>An editor in a bar: a check button for a check edit, a text box otherwise.</summary>
    public class BarEditItem : BarItem
    {
        private object valor;
        private ToolStripItem vista;

        public RepositoryItem Edit { get; set; }
        public Size Size { get; set; }

        public object EditValue
        {
            get => valor;
            set
            {
                valor = value;
                if (vista is ToolStripTextBox t) t.Text = Convert.ToString(value);
                if (vista is ToolStripButton b) b.Checked = value is bool v && v;
            }
        }

        protected override ToolStripItem CriarVista()
        {
            if (Edit is RepositoryItemCheckEdit)
            {
                var b = new ToolStripButton { CheckOnClick = true, Checked = valor is bool v && v };
                b.CheckedChanged += (s, e) => valor = b.Checked;
                return vista = b;
            }
            var t = new ToolStripTextBox { Text = Convert.ToString(valor), AutoSize = false, Width = Size.Width > 0 ? Size.Width : 150 };
            t.TextChanged += (s, e) => valor = t.Text;
            t.KeyDown += (s, e) => (Edit as RepositoryItemTextEdit)?.OnKeyDown(t, e);
            return vista = t;
        }

        protected override void Atualizar(ToolStripItem v)
        {
            if (v is ToolStripTextBox t)
            {
                t.Enabled = Enabled;
                t.Visible = Visibility != BarItemVisibility.Never;
                t.ToolTipText = Caption;
            }
            else base.Atualizar(v);
        }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public BarAutoPopupMode AutoPopupMode { get; set; }
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawBorder { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool DrawSizeGrip { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class Bar
    {
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public BarCanDockStyle CanDockStyle { get; set; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public LinksPersistInfoCollection LinksPersistInfo { get; } = new LinksPersistInfoCollection();

        /// <summary>The bar as a tool strip of its items' views.</summary>
        internal ToolStrip Criar()
        {
            // In this stub OptionsBar, CanDockStyle and the dock row and column are ignored, and
            // the hidden grip means the bar can never be dragged or floated. DevExpress bars can
            // be moved unless their options forbid it.
            var barra = new ToolStrip { Dock = System.Windows.Forms.DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, Text = Text };
            barra.Items.AddRange(LinksPersistInfo.Select(l => l.Item.Vista()).ToArray());
            return barra;
        }
    }

    /// <summary>A container the manager shows its bars in.</summary>
    public class BarDockControl : Panel
    {
        public BarManager Manager { get; set; }
    }

    public class BarManagerOptionsLayout
    {
        public bool AllowAddNewItems { get; set; }
    }

    public class BarManager : Component, ISupportInitialize, Atalhos.IAtalhos
    {
        private Control form;
        private bool montado;

        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }

        public List<Bar> Bars { get; } = new List<Bar>();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public XtraGrid.RepositoryItemCollection RepositoryItems { get; } = new XtraGrid.RepositoryItemCollection();
        public BarManagerOptionsLayout OptionsLayout { get; } = new BarManagerOptionsLayout();
        public int MaxItemId { get; set; }
        public bool AllowCustomization { get; set; }
        public bool AllowMoveBarOnToolbar { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public bool AllowShowToolbarsPopup { get; set; }
        public bool CloseButtonAffectAllTabs { get; set; }

        public Control Form
        {
            get => form;
            set
            {
                form = value;
                if (value is Form f) Atalhos.Registrar(f, this);
            }
        }

        public void BeginInit() { }

        /// <summary>Shows each bar in the dock control on its side (or on the form).</summary>
        public void EndInit()
        {
            // In this stub the bars are built only once, so bars or links added after the first
            // EndInit never appear, while DevExpress shows bars added at run time.
            if (montado) return;
            montado = true;
            foreach (var bar in Bars)
            {
                var barra = bar.Criar();
                // In this stub every bar goes into the first top dock control, or onto the form,
                // whatever its DockStyle. DevExpress docks each bar on the side its DockStyle
                // names.
                var doca = DockControls.FirstOrDefault(d => d.Dock == DockStyle.Top);
                if (doca != null) doca.Controls.Add(barra);
                else if (form != null)
                {
                    barra.Dock = DockStyle.Top;
                    form.Controls.Add(barra);
                }
            }
        }

        /// <summary>Runs the enabled, visible item whose shortcut is the key.</summary>
        bool Atalhos.IAtalhos.Processar(Keys tecla)
        {
            var item = Items.FirstOrDefault(i => i.ItemShortcut != null && i.ItemShortcut.Key == tecla && i.Ativo);
            item?.Acionar();
            return item != null;
        }
    }

    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu() { }
        public PopupMenu(IContainer container) { container?.Add(this); }

        public string Name { get; set; }
        public BarManager Manager { get; set; }
        public LinksPersistInfoCollection LinksPersistInfo { get; } = new LinksPersistInfoCollection();

        internal ToolStripItem[] Itens() => LinksPersistInfo.Select(l => l.Item.ItemDeMenu()).ToArray();

        /// <summary>Shows the items as a context menu at a screen point.</summary>
        public void ShowPopup(Point point)
        {
            var menu = new ContextMenuStrip();
            menu.Items.AddRange(Itens());
            menu.Closed += (s, e) => menu.BeginInvoke(new Action(menu.Dispose));
            menu.Show(point);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
