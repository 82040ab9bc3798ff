// Stand-in for Janus Windows Forms controls (Janus.Windows.GridEX and Janus.Windows.Common; not
// served here): a GridEX is a DataGridView that shows its DataSource with a column per field,
// answers CurrentRow and RecordCount and raises RowDoubleClick, UpdatingCell and RecordUpdated.
// Layouts (whose column sets live in resources), visual styles and format styles are accepted and
// change nothing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.Common
{
    public enum OfficeColorScheme { Blue, Custom }

    /// <summary>The application's Janus colour scheme; accepted and changes nothing.</summary>
    public static class VisualStyleManager
    {
        public static OfficeColorScheme DefaultOfficeColorScheme { get; set; }
        public static Color DefaultOfficeCustomColor { get; set; }
    }
}

namespace Janus.Windows.Common.Layouts
{
    public class JanusLayoutReference
    {
        public JanusLayoutReference(string key) { }
        public object Instance { get; set; }
    }
}

namespace Janus.Windows.GridEX
{
    using Janus.Windows.Common.Layouts;

    public enum BackgroundImageDrawMode { Stretch, Tile, TileFlipXY, UniformFill }
    public enum CardViewGridlines { Both, FieldBoundaries, FieldsOnly, FieldsWithLines }
    public enum ColumnAutoSizeMode { AllCellsAndHeader, AllCellsAndHeaders, DataWidth, DisplayedCellsAndHeader }
    public enum EnterKeyBehavior { EditValue, MoveToNextCell, MoveToNextControl, NextCell }
    public enum ExpandBoxStyle { Classic, Flat, Glyph, Plus, Xp }
    public enum FilterMode { None, Automatic }
    public enum FilterRowButtonStyle { None, ComboBox }
    public enum FilterRowUpdateMode { Default, WhenValueChanges }
    public enum FocusStyle { Dotted, HighlightRow, Solid }
    public enum GridLineStyle { NoBorders, Solid }
    public enum GridLines { Default, None }
    public enum GroupRowVisualStyle { Office2007, Outlook, Outlook2003, UseRowStyle }
    public enum HideSelection { Default, Highlight }
    public enum InheritableBoolean { Default, False, True }
    public enum ScrollBars { None, Horizontal, Vertical }
    public enum SelectionMode { SingleSelection, MultipleSelection }
    public enum TotalRowPosition { Default, BottomFixed }
    public enum VisualStyle { Office2007, Office2010 }

    public class GridEXFormatStyle
    {
        public Image BackgroundImage { get; set; }
        public BackgroundImageDrawMode BackgroundImageDrawMode { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
    }

    public class GridEXLayout
    {
        public object DataSource { get; set; }
        public string Description { get; set; }
        public bool IsCurrentLayout { get; set; }
        public string Key { get; set; }
        public string LayoutString { get; set; }
        public List<JanusLayoutReference> LayoutReferences { get; } = new List<JanusLayoutReference>();
    }

    public class GridEXLayoutCollection : List<GridEXLayout>
    {
        public void AddRange(GridEXLayout[] layouts) => base.AddRange(layouts);
    }

    /// <summary>A row of the grid: its bound item and position.</summary>
    public class GridEXRow
    {
        internal GridEXRow(object dataRow, int rowIndex) { DataRow = dataRow; RowIndex = rowIndex; }
        public object DataRow { get; }
        public int RowIndex { get; }
    }

    public delegate void RowActionEventHandler(object sender, RowActionEventArgs e);

    public class RowActionEventArgs : EventArgs
    {
        public RowActionEventArgs(GridEXRow row) { Row = row; }
        public GridEXRow Row { get; }
    }

    public delegate void UpdatingCellEventHandler(object sender, UpdatingCellEventArgs e);

    public class UpdatingCellEventArgs : CancelEventArgs
    {
        public UpdatingCellEventArgs(string column, object initialValue, object value) { Column = column; InitialValue = initialValue; Value = value; }
        public string Column { get; }
        public object InitialValue { get; }
        public object Value { get; set; }
    }

    public class GridEX : DataGridView
    {
        private InheritableBoolean allowEdit;

        public GridEX()
        {
            AllowUserToAddRows = false;
            base.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) RowDoubleClick?.Invoke(this, new RowActionEventArgs(CurrentRow)); };
            CellValidating += (s, e) =>
            {
                if (e.RowIndex < 0 || !IsCurrentCellDirty) return;
                // Janus raises UpdatingCell with Column as a GridEXColumn object and Value as the
                // value being written. In this stub, Column is only the column's DataPropertyName
                // string, and Value is the cell's formatted value from validation, which can be
                // text rather than a typed value.
                var args = new UpdatingCellEventArgs(Columns[e.ColumnIndex].DataPropertyName, this[e.ColumnIndex, e.RowIndex].Value, e.FormattedValue);
                UpdatingCell?.Invoke(this, args);
                e.Cancel = args.Cancel;
            };
            CellValueChanged += (s, e) => { if (e.RowIndex >= 0) RecordUpdated?.Invoke(this, EventArgs.Empty); };
        }

        public GridEXLayoutCollection Layouts { get; } = new GridEXLayoutCollection();
        public GridEXFormatStyle SelectedFormatStyle { get; } = new GridEXFormatStyle();
        public GridEXFormatStyle SelectedInactiveFormatStyle { get; } = new GridEXFormatStyle();

        public event RowActionEventHandler RowDoubleClick;
        public event UpdatingCellEventHandler UpdatingCell;
        public event EventHandler RecordUpdated;

        /// <summary>False makes the grid read-only.</summary>
        public InheritableBoolean AllowEdit
        {
            get => allowEdit;
            set { allowEdit = value; ReadOnly = value == InheritableBoolean.False; }
        }

        public InheritableBoolean RowHeaders
        {
            get => RowHeadersVisible ? InheritableBoolean.True : InheritableBoolean.False;
            set => RowHeadersVisible = value != InheritableBoolean.False;
        }

        public new SelectionMode SelectionMode
        {
            get => MultiSelect ? SelectionMode.MultipleSelection : SelectionMode.SingleSelection;
            set => MultiSelect = value == SelectionMode.MultipleSelection;
        }

        public new ScrollBars ScrollBars
        {
            get => (ScrollBars)(int)base.ScrollBars;
            set => base.ScrollBars = (System.Windows.Forms.ScrollBars)(int)value;
        }

        public new GridEXRow CurrentRow => base.CurrentRow == null ? null : new GridEXRow(base.CurrentRow.DataBoundItem, base.CurrentRow.Index);

        public int RecordCount => Rows.Count;

        /// <summary>Builds a column for each field of the data source.</summary>
        public void RetrieveStructure()
        {
            AutoGenerateColumns = true;
            var fonte = DataSource;
            DataSource = null;
            DataSource = fonte;
        }

        /// <summary>Shows the data source's current values again.</summary>
        public override void Refresh()
        {
            if (DataSource != null && BindingContext?[DataSource] is CurrencyManager lista) lista.Refresh();
            base.Refresh();
        }

        public bool AlternatingColors { get; set; }
        public bool AutoEdit { get; set; }
        public CardViewGridlines CardViewGridlines { get; set; }
        public int CardWidth { get; set; }
        public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
        public InheritableBoolean ColumnSetHeaders { get; set; }
        public bool DynamicFiltering { get; set; }
        public EnterKeyBehavior EnterKeyBehavior { get; set; }
        public bool ExpandableCards { get; set; }
        public FilterMode FilterMode { get; set; }
        public FilterRowButtonStyle FilterRowButtonStyle { get; set; }
        public FilterRowUpdateMode FilterRowUpdateMode { get; set; }
        public FocusStyle FocusStyle { get; set; }
        public GridLineStyle GridLineStyle { get; set; }
        public GridLines GridLines { get; set; }
        public bool GroupByBoxVisible { get; set; }
        public ExpandBoxStyle GroupExpandBoxStyle { get; set; }
        public GroupRowVisualStyle GroupRowVisualStyle { get; set; }
        public HideSelection HideSelection { get; set; }
        public InheritableBoolean TableHeaders { get; set; }
        public InheritableBoolean TotalRow { get; set; }
        public TotalRowPosition TotalRowPosition { get; set; }
        public bool UseGroupRowSelector { get; set; }
        public VisualStyle VisualStyle { get; set; }
    }
}
