// Stand-in for DevExpress.XtraGrid (the DevExpress WinForms suite, not served here): a GridControl
// is a DataGridView showing its DataSource through its MainView (a GridView), whose columns,
// row handles (row indexes), selection, footer sums and events do the plain work. Format rules
// and most appearance options are accepted and change nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize
    {
        internal readonly DataGridView Tabela = new DataGridView
        {
            Dock = DockStyle.Fill,
            AutoGenerateColumns = false,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            MultiSelect = false,
            RowHeadersWidth = 24,
        };

        private readonly BindingSource fonte = new BindingSource();
        private readonly Label rodape = new Label { Dock = DockStyle.Bottom, Height = 20, TextAlign = ContentAlignment.MiddleRight, Visible = false };
        private object dataSource;
        private BaseView mainView;
        private int iniciando;

        public GridControl()
        {
            Controls.Add(Tabela);
            Controls.Add(rodape);
            Tabela.DataSource = fonte;
            Size = new Size(400, 200);
            Tabela.Click += (s, e) => OnClick(e);
            Tabela.KeyDown += (s, e) => OnKeyDown(e);
        }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public object MenuManager { get; set; }
        public event EventHandler DataSourceChanged;

        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                Ligar();
                DataSourceChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public BaseView MainView
        {
            get => mainView;
            set
            {
                mainView = value;
                if (value != null && value.GridControl != this) value.GridControl = this;
                Montar();
            }
        }

        public override ContextMenuStrip ContextMenuStrip
        {
            get => base.ContextMenuStrip;
            set { base.ContextMenuStrip = value; Tabela.ContextMenuStrip = value; }
        }

        public new bool Focus() => Tabela.Focus();
        public new void Select() => Tabela.Select();

        /// <summary>Reads the data source again (after its list changed).</summary>
        public void RefreshDataSource()
        {
            fonte.ResetBindings(false);
            Somar();
        }

        /// <summary>The list bound: the data source, or the rows of it that pass the view's filter.</summary>
        internal void Ligar()
        {
            object lista = dataSource;
            var filtro = (mainView as GridView)?.Filtro;
            var itens = Dados.Lista(dataSource);
            var tipo = dataSource == null ? null : ListBindingHelper.GetListItemType(dataSource);
            if (filtro != null && itens != null && tipo != null && tipo != typeof(DataRowView))
            {
                var filtrada = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(tipo));
                foreach (var o in itens)
                    if (filtro(o)) filtrada.Add(o);
                lista = filtrada;
            }
            fonte.DataSource = lista;
            if (iniciando == 0 && ((mainView as GridView)?.Columns.Count ?? 0) == 0)
            {
                // A view without columns shows a column per field of the new source.
                Tabela.AutoGenerateColumns = true;
                Tabela.DataSource = null;
                Tabela.DataSource = fonte;
            }
            Somar();
        }

        internal IList Fonte => fonte.List;

        internal void Montar()
        {
            if (iniciando == 0) (mainView as GridView)?.Montar();
        }

        /// <summary>The footer shows the columns' summaries when the view asks for it.</summary>
        internal void Somar()
        {
            var view = mainView as GridView;
            var textos = view == null || !view.OptionsView.ShowFooter
                ? new List<string>()
                : view.Columns.SelectMany(c => c.Summary).Select(s => s.Texto(Fonte)).ToList();
            rodape.Text = string.Join("    ", textos);
            rodape.Visible = textos.Count > 0;
        }

        public void BeginInit() => iniciando++;

        public void EndInit()
        {
            if (--iniciando > 0) return;
            Montar();
            Ligar();
        }
    }

    public class RepositoryItemCollection : List<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] itens) => base.AddRange(itens);
    }

    /// <summary>A conditional format; accepted and changes nothing.</summary>
    public class GridFormatRule
    {
        public string Name { get; set; }
        public GridColumn Column { get; set; }
        public GridColumn ColumnApplyTo { get; set; }
        public bool ApplyToRow { get; set; }
        public object Rule { get; set; }
    }

    public abstract class GridSummaryItem
    {
        internal abstract string Texto(IList linhas);
    }

    /// <summary>A column footer summary, e.g. the sum of a field shown as "TOTAL = {0:C2}".</summary>
    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            SummaryType = summaryType;
            FieldName = fieldName;
            DisplayFormat = displayFormat;
        }

        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }

        /// <summary>
        /// SummaryType is never read here. Every item adds up its field as decimals, unlike
        /// DevExpress, which also counts, averages and takes the minimum or maximum as the type
        /// asks.
        /// </summary>
        internal override string Texto(IList linhas)
        {
            // Sum, the only summary the forms use.
            var soma = (linhas ?? new object[0]).Cast<object>()
                .Select(l => Dados.Valor(l, FieldName))
                .Where(v => v != null && v != DBNull.Value)
                .Sum(v => Convert.ToDecimal(v));
            return string.Format(DisplayFormat ?? "{0}", soma);
        }
    }
}

namespace DevExpress.XtraGrid.Localization
{
    public enum GridStringId { MenuColumnBestFit }

    /// <summary>The captions of the grid's own menus.</summary>
    public class GridLocalizer
    {
        public static GridLocalizer Active { get; } = new GridLocalizer();

        public string GetLocalizedString(GridStringId id) => id == GridStringId.MenuColumnBestFit ? "Ajuste ideal" : id.ToString();
    }
}

namespace DevExpress.XtraGrid.Menu
{
    public class GridViewMenu : DevExpress.Utils.Menu.DXPopupMenu
    {
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left }

    public class OptionsColumn
    {
        private readonly GridColumn coluna;
        private bool allowEdit = true;
        internal OptionsColumn(GridColumn coluna) { this.coluna = coluna; }

        public bool AllowEdit
        {
            get => allowEdit;
            set { allowEdit = value; coluna.Mudou(false); }
        }
    }

    public class GridColumnSummaryItemCollection : List<GridSummaryItem>
    {
        public void AddRange(GridSummaryItem[] itens) => base.AddRange(itens);
    }

    public class GridColumn
    {
        private bool visible;
        private int visibleIndex = -1, width;
        private string caption, fieldName = "";
        internal GridView View;

        public GridColumn() { OptionsColumn = new OptionsColumn(this); }

        public string Name { get; set; }
        public OptionsColumn OptionsColumn { get; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public GridColumnSummaryItemCollection Summary { get; } = new GridColumnSummaryItemCollection();
        /// <summary>
        /// Only a RepositoryItemCheckEdit changes anything here, turning the column into check
        /// boxes. Every other editor shows as a plain text box, unlike DevExpress, which edits the
        /// cell with the repository item's own editor.
        /// </summary>
        public RepositoryItem ColumnEdit { get; set; }
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        /// <summary>
        /// Fixed, MaxWidth and ToolTip are stored and never read here, so no column is frozen,
        /// capped in width or given a tip as DevExpress does.
        /// </summary>
        public FixedStyle Fixed { get; set; }
        public string ToolTip { get; set; }

        public string FieldName { get => fieldName; set { fieldName = value ?? ""; Mudou(true); } }
        public string Caption { get => caption; set { caption = value; Mudou(false); } }
        public bool Visible { get => visible; set { visible = value; Mudou(true); } }
        public int VisibleIndex { get => visibleIndex; set { visibleIndex = value; visible = value >= 0; Mudou(true); } }
        public int Width { get => width; set { width = value; Mudou(false); } }

        /// <summary>Shows a change: a new field or column order rebuilds the grid's columns.</summary>
        internal void Mudou(bool estrutura)
        {
            if (estrutura) View?.Montar();
            else View?.Atualizar(this);
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridView view;
        internal GridColumnCollection(GridView view) { this.view = view; }

        /// <summary>The column of a field.</summary>
        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);

        public void AddRange(GridColumn[] colunas)
        {
            foreach (var c in colunas) Add(c);
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = view;
            base.InsertItem(index, item);
            view.Montar();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl grid;
        protected int Iniciando;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get => grid;
            set
            {
                grid = value;
                if (value == null) return;
                if (value.MainView != this) value.MainView = this;
                Ligar(value.Tabela);
            }
        }

        protected abstract void Ligar(DataGridView tabela);

        public void BeginInit() => Iniciando++;

        public void EndInit()
        {
            if (--Iniciando == 0) grid?.Montar();
        }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public int RowHandle { get; internal set; } = int.MinValue;
        public bool InDataRow { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { CellFocus, RowFullFocus }
    public enum GridBestFitMode { Default, Full }
    public enum GridMenuType { User, Column }
    public enum GridMultiSelectMode { RowSelect, CheckBoxRowSelect }

    public class GridOptionsBehavior
    {
        internal GridView View;
        private bool editable = true;

        public bool Editable
        {
            get => editable;
            set { editable = value; View.Opcoes(); }
        }

        /// <summary>
        /// AllowDeleteRows and EditorShowMode are never read here. The grid never lets users delete
        /// rows, whatever this is set to.
        /// </summary>
        public DefaultBoolean AllowDeleteRows { get; set; }
        public EditorShowMode EditorShowMode { get; set; }
    }

    public class GridOptionsCustomization
    {
        /// <summary>
        /// Never read here, unlike DevExpress, where false stops users from sorting by a column.
        /// </summary>
        public bool AllowSort { get; set; } = true;
    }

    public class GridOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; }
    }

    public class GridOptionsEditForm
    {
        public int PopupEditFormWidth { get; set; }
    }

    /// <summary>
    /// None of these options is read here, as this view has no find panel.
    /// </summary>
    public class GridOptionsFind
    {
        public DevExpress.Data.Filtering.FilterCondition Condition { get; set; }
        public int FindDelay { get; set; }
        public string FindFilterColumns { get; set; } = "*";
        public FindMode FindMode { get; set; }
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        internal GridView View;
        private bool multiSelect;

        public bool MultiSelect
        {
            get => multiSelect;
            set { multiSelect = value; View.Opcoes(); }
        }

        public GridMultiSelectMode MultiSelectMode { get; set; }
        public int CheckBoxSelectorColumnWidth { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; }
    }

    public class GridOptionsView
    {
        internal GridView View;
        private bool showFooter, columnAutoWidth = true;

        public bool ShowFooter
        {
            get => showFooter;
            set { showFooter = value; View.GridControl?.Somar(); }
        }

        public bool ColumnAutoWidth
        {
            get => columnAutoWidth;
            set { columnAutoWidth = value; View.Opcoes(); }
        }

        /// <summary>
        /// ShowGroupPanel and ShowAutoFilterRow are never read here, because this stub shows
        /// neither a group panel nor a filter row.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public GridBestFitMode BestFitMode { get; set; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>The style is kept on selected rows too.</summary>
        public bool HighPriority { get; set; }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class RowCellStyleEventArgs : RowStyleEventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column) : base(rowHandle) { Column = column; }
        public GridColumn Column { get; }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType menuType, Menu.GridViewMenu menu) { MenuType = menuType; Menu = menu; }
        public GridMenuType MenuType { get; }
        public Menu.GridViewMenu Menu { get; }
    }

    /// <summary>The grid's view: columns, row handles (row indexes), selection and events.</summary>
    public class GridView : BaseView
    {
        private DataGridView tabela;
        private int linhaFocada = -1;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsBehavior.View = OptionsSelection.View = OptionsView.View = this;
        }

        public GridColumnCollection Columns { get; }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsEditForm OptionsEditForm { get; } = new GridOptionsEditForm();
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public List<GridFormatRule> FormatRules { get; } = new List<GridFormatRule>();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public Rectangle CustomizationFormBounds { get; set; }

        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;
        public event MouseEventHandler MouseDown;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        /// <summary>
        /// CellValueChanging is raised here only once, when a changed cell passes validation and
        /// before its value is stored. DevExpress raises it as the editor's value changes while
        /// typing.
        /// </summary>
        public event CellValueChangedEventHandler CellValueChanging;
        public event DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler ValidatingEditor;
        /// <summary>
        /// RowStyle is raised here for every cell that is formatted, and the same args object then
        /// goes to RowCellStyle, rather than once per row as in DevExpress.
        /// </summary>
        public event RowStyleEventHandler RowStyle;
        public event RowCellStyleEventHandler RowCellStyle;
        /// <summary>
        /// Raised here only on a right click on a column header, with a menu that holds just the
        /// best-fit item. DevExpress also raises it for rows, footers and the group panel, and
        /// fills the menu with its own items.
        /// </summary>
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        /// <summary>Rows kept in the list (the search popup's find text); null keeps all.</summary>
        internal Func<object, bool> Filtro;

        private IList Linhas => GridControl?.Fonte;

        // The grid's rows once bound; before that, the list it is about to show.
        private bool Ligada => tabela != null && (tabela.Rows.Count > 0 || Linhas == null || Linhas.Count == 0);

        public int RowCount => Ligada ? tabela?.Rows.Count ?? 0 : Linhas.Count;

        public int FocusedRowHandle
        {
            get => tabela?.CurrentCell != null ? tabela.CurrentCell.RowIndex : RowCount > 0 ? 0 : GridControlInvalido;
            set
            {
                if (tabela == null || value < 0 || value >= tabela.Rows.Count) return;
                var coluna = tabela.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible);
                if (coluna != null) tabela.CurrentCell = tabela.Rows[value].Cells[coluna.Index];
            }
        }

        private const int GridControlInvalido = int.MinValue;

        public int SelectedRowsCount => GetSelectedRows().Length;

        public object GetRow(int rowHandle)
        {
            if (rowHandle < 0 || rowHandle >= RowCount) return null;
            return Ligada ? tabela.Rows[rowHandle].DataBoundItem : Linhas[rowHandle];
        }

        public DataRow GetDataRow(int rowHandle) => (GetRow(rowHandle) as DataRowView)?.Row;

        public object GetRowCellValue(int rowHandle, string fieldName) => Dados.Valor(GetRow(rowHandle), fieldName);
        public object GetRowCellValue(int rowHandle, GridColumn column) => GetRowCellValue(rowHandle, column.FieldName);

        public string GetRowCellDisplayText(int rowHandle, GridColumn column) =>
            column == null ? "" : column.DisplayFormat.Format(GetRowCellValue(rowHandle, column));

        public string GetRowCellDisplayText(int rowHandle, string fieldName) =>
            GetRowCellDisplayText(rowHandle, Columns[fieldName] ?? new GridColumn { FieldName = fieldName });

        public string GetFocusedRowCellDisplayText(GridColumn column) => GetRowCellDisplayText(FocusedRowHandle, column);
        public string GetFocusedRowCellDisplayText(string fieldName) => GetRowCellDisplayText(FocusedRowHandle, fieldName);

        /// <summary>The selected rows; with none selected, the focused one.</summary>
        public int[] GetSelectedRows()
        {
            if (tabela == null) return new int[0];
            var linhas = tabela.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
            return linhas.Length > 0 || tabela.CurrentCell == null ? linhas : new[] { tabela.CurrentCell.RowIndex };
        }

        public void SelectRow(int rowHandle) => Marcar(rowHandle, true);
        public void UnselectRow(int rowHandle) => Marcar(rowHandle, false);
        public bool IsRowSelected(int rowHandle) => tabela != null && rowHandle >= 0 && rowHandle < tabela.Rows.Count && tabela.Rows[rowHandle].Selected;

        private void Marcar(int rowHandle, bool selecionada)
        {
            if (tabela != null && rowHandle >= 0 && rowHandle < tabela.Rows.Count) tabela.Rows[rowHandle].Selected = selecionada;
        }

        public void BestFitColumns() => BestFitColumns(false);

        public void BestFitColumns(bool fitOnlyVisibleRows) =>
            tabela?.AutoResizeColumns(fitOnlyVisibleRows ? DataGridViewAutoSizeColumnsMode.DisplayedCells : DataGridViewAutoSizeColumnsMode.AllCells);
        public void RefreshData() => GridControl?.RefreshDataSource();

        public ViewInfo.GridHitInfo CalcHitInfo(Point pt)
        {
            var info = new ViewInfo.GridHitInfo();
            if (tabela == null) return info;
            var h = tabela.HitTest(pt.X, pt.Y);
            info.RowHandle = h.RowIndex >= 0 ? h.RowIndex : int.MinValue;
            info.InDataRow = h.RowIndex >= 0 && (h.Type == DataGridViewHitTestType.Cell || h.Type == DataGridViewHitTestType.RowHeader);
            return info;
        }

        /// <summary>Builds the grid's columns from the visible GridColumns, in VisibleIndex order.</summary>
        internal void Montar()
        {
            if (tabela == null || Iniciando > 0) return;
            Opcoes();
            if (Columns.Count == 0) return;
            tabela.AutoGenerateColumns = false;
            tabela.Columns.Clear();
            foreach (var c in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                DataGridViewColumn coluna = c.ColumnEdit is RepositoryItemCheckEdit ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                coluna.Name = c.Name;
                coluna.DataPropertyName = c.FieldName.Contains(".") ? "" : c.FieldName;
                coluna.MinimumWidth = Math.Max(2, c.MinWidth);
                coluna.Tag = c;
                tabela.Columns.Add(coluna);
                Atualizar(c);
            }
            GridControl?.Somar();
        }

        /// <summary>The grid-wide options: editable, multi-select, columns filling the width.</summary>
        internal void Opcoes()
        {
            if (tabela == null || Iniciando > 0) return;
            tabela.ReadOnly = !OptionsBehavior.Editable;
            tabela.MultiSelect = OptionsSelection.MultiSelect;
            tabela.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            foreach (var c in Columns) Atualizar(c);
        }

        /// <summary>A column's caption, width and whether it can be edited.</summary>
        internal void Atualizar(GridColumn c)
        {
            var coluna = tabela?.Columns.Cast<DataGridViewColumn>().FirstOrDefault(d => d.Tag == c);
            if (coluna == null) return;
            coluna.HeaderText = string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption;
            coluna.ReadOnly = !c.OptionsColumn.AllowEdit || !OptionsBehavior.Editable || coluna.DataPropertyName == "";
            if (c.Width > 0) { coluna.Width = c.Width; coluna.FillWeight = c.Width; }
        }

        protected override void Ligar(DataGridView t)
        {
            if (tabela == t) return;
            tabela = t;
            t.Click += (s, e) => Click?.Invoke(this, e);
            t.DoubleClick += (s, e) => DoubleClick?.Invoke(this, e);
            t.KeyDown += (s, e) => KeyDown?.Invoke(this, e);
            t.MouseDown += (s, e) => MouseDown?.Invoke(this, e);
            t.SelectionChanged += (s, e) => SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
            t.CurrentCellChanged += (s, e) =>
            {
                var atual = t.CurrentCell?.RowIndex ?? -1;
                if (atual == linhaFocada) return;
                var anterior = linhaFocada;
                linhaFocada = atual;
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(anterior, atual));
            };
            t.CellValidating += (s, e) =>
            {
                if (!t.IsCurrentCellDirty || !(t.Columns[e.ColumnIndex].Tag is GridColumn coluna)) return;
                var validar = new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs(e.FormattedValue);
                ValidatingEditor?.Invoke(this, validar);
                if (!validar.Valid) { e.Cancel = true; t.Rows[e.RowIndex].ErrorText = validar.ErrorText; return; }
                t.Rows[e.RowIndex].ErrorText = "";
                CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, coluna, e.FormattedValue));
            };
            t.CellValueChanged += (s, e) =>
            {
                if (e.RowIndex < 0 || !(t.Columns[e.ColumnIndex].Tag is GridColumn coluna)) return;
                GridControl?.Somar();
                CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, coluna, GetRowCellValue(e.RowIndex, coluna)));
            };
            t.CellFormatting += Formatar;
            t.MouseUp += (s, e) =>
            {
                if (e.Button != MouseButtons.Right || !OptionsMenu.EnableColumnMenu) return;
                var h = t.HitTest(e.X, e.Y);
                if (h.Type != DataGridViewHitTestType.ColumnHeader) return;
                var menu = new Menu.GridViewMenu();
                menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem(
                    Localization.GridLocalizer.Active.GetLocalizedString(Localization.GridStringId.MenuColumnBestFit),
                    (o, a) => t.Columns[h.ColumnIndex].Width = t.Columns[h.ColumnIndex].GetPreferredWidth(DataGridViewAutoSizeColumnMode.AllCells, true)));
                PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs(GridMenuType.Column, menu));
                menu.Mostrar(t, e.Location);
            };
            Montar();
        }

        /// <summary>Cell text: the column's field (paths like "A.B" read here), its display format, and the row's style.</summary>
        private void Formatar(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0) return;
            var coluna = tabela.Columns[e.ColumnIndex].Tag as GridColumn;
            if (coluna != null && !(coluna.ColumnEdit is RepositoryItemCheckEdit))
            {
                var valor = tabela.Columns[e.ColumnIndex].DataPropertyName == "" ? GetRowCellValue(e.RowIndex, coluna) : e.Value;
                e.Value = coluna.DisplayFormat.Format(valor);
                e.FormattingApplied = true;
            }
            if (RowStyle == null && RowCellStyle == null) return;
            var estilo = new RowCellStyleEventArgs(e.RowIndex, coluna);
            RowStyle?.Invoke(this, estilo);
            RowCellStyle?.Invoke(this, estilo);
            if (!estilo.Appearance.BackColor.IsEmpty) e.CellStyle.BackColor = estilo.Appearance.BackColor;
            if (!estilo.Appearance.BackColor.IsEmpty && estilo.HighPriority) e.CellStyle.SelectionBackColor = estilo.Appearance.BackColor;
            if (!estilo.Appearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = estilo.Appearance.ForeColor;
            if (estilo.Appearance.Font != null) e.CellStyle.Font = estilo.Appearance.Font;
        }
    }
}

namespace DevExpress.XtraGrid.Editors
{
    /// <summary>The search look-up's popup content: a find box over the grid of rows.</summary>
    public class SearchEditLookUpPopup : UserControl
    {
        internal readonly GridControl Grade = new GridControl { Dock = DockStyle.Fill };

        public SearchEditLookUpPopup()
        {
            FindTextBox.Dock = DockStyle.Top;
            Controls.Add(Grade);
            Controls.Add(FindTextBox);
        }

        public TextEdit FindTextBox { get; } = new TextEdit();
    }
}
