// Stand-in for DevExpress.XtraEditors.Repository, .Controls and .Mask (the DevExpress WinForms
// suite, not served here): the editors' Properties objects, their buttons, look-up columns, masks
// and event arguments. Appearance settings are accepted and change nothing.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>
    /// Each Properties object keeps its editor in Dono. Setters that change what is shown, inserts
    /// into Buttons and radio Items, and EndInit all call Mudou so that editor reapplies the
    /// settings. Events go out through the internal On methods, with the owning editor as sender,
    /// except KeyDown, which passes on the sender it was given.
    /// </summary>
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool SaveLiteral { get; set; }
        public bool ShowPlaceHolders { get; set; }
        public bool IgnoreMaskBlank { get; set; }

        /// <summary>Whether a typed character is taken, the text becoming <paramref name="texto"/>.</summary>
        internal bool Aceita(char c, string texto)
        {
            switch (MaskType)
            {
                case MaskType.Numeric:
                    // A "f0"/"n0" mask takes whole numbers only.
                    var inteiro = EditMask.Length > 1 && EditMask.EndsWith("0");
                    // Only the kind of each character is checked here, so digit count, sign
                    // position and decimal places are not limited. DevExpress's Numeric mask
                    // applies the format's digits and places.
                    return char.IsDigit(c) || c == '-' || (!inteiro && (c == ',' || c == '.'));
                case MaskType.RegEx:
                    // The whole text must match after every keystroke, so a pattern that needs
                    // several characters refuses the first of them. DevExpress's RegEx mask
                    // accepts text that can still grow into a match.
                    return System.Text.RegularExpressions.Regex.IsMatch(texto, "^(?:" + EditMask + ")$");
                // DateTime masks land here and take any character, unlike DevExpress, which only
                // lets date input through.
                default:
                    return true;
            }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Combo, Plus }
    public enum EditValueChangedFiringMode { Default, Buffered }
    public enum ResizeMode { Default, LiveResize }
    public enum SearchMode { AutoFilter, AutoComplete, AutoSuggest }
    public enum TextEditStyles { Standard, DisableTextEditor }

    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; } = ButtonPredefines.Combo;

        internal string Rotulo => Kind == ButtonPredefines.Plus ? "+" : Kind == ButtonPredefines.Combo ? "▼" : "…";
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        private readonly RepositoryItem dono;
        internal EditorButtonCollection(RepositoryItem dono) { this.dono = dono; }

        public void AddRange(EditorButton[] botoes)
        {
            foreach (var b in botoes) Add(b);
        }

        protected override void InsertItem(int index, EditorButton item)
        {
            base.InsertItem(index, item);
            dono.Mudou();
        }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    /// <summary>A column of a look-up's list.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }

        /// <summary>
        /// This stub keeps only the field name, caption and visibility. Width, format type, format
        /// string, alignment, sort order and allow-sort are dropped, though DevExpress's
        /// LookUpColumnInfo stores them as properties.
        /// </summary>
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString,
            bool visible, HorzAlignment alignment, DevExpress.Data.ColumnSortOrder sortOrder, DefaultBoolean allowSort)
            : this(fieldName, caption)
        {
            Visible = visible;
        }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class LookUpColumnInfoCollection : List<LookUpColumnInfo>
    {
    }

    public delegate void PopupFilterEventHandler(object sender, PopupFilterEventArgs e);

    public class PopupFilterEventArgs : EventArgs
    {
        public PopupFilterEventArgs(string searchText) { SearchText = searchText; }
        public string SearchText { get; }
        public DevExpress.Data.Filtering.CriteriaOperator Criteria { get; set; }
        public bool SuppressSearchCriteria { get; set; }
    }

    public delegate void ProcessNewValueEventHandler(object sender, ProcessNewValueEventArgs e);

    public class ProcessNewValueEventArgs : EventArgs
    {
        public ProcessNewValueEventArgs(object displayValue) { DisplayValue = displayValue; }
        public object DisplayValue { get; set; }
        public bool Handled { get; set; }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
    }

    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        private readonly RepositoryItem dono;
        internal RadioGroupItemCollection(RepositoryItem dono) { this.dono = dono; }

        public void AddRange(RadioGroupItem[] itens)
        {
            foreach (var i in itens) Add(i);
        }

        protected override void InsertItem(int index, RadioGroupItem item)
        {
            base.InsertItem(index, item);
            dono.Mudou();
        }
    }

    public class ComboBoxItemCollection : Collection<object>
    {
        public void AddRange(object[] itens)
        {
            foreach (var i in itens) Add(i);
        }
    }

    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }

    public delegate void BeforeShowMenuEventHandler(object sender, BeforeShowMenuEventArgs e);

    public class BeforeShowMenuEventArgs : EventArgs
    {
        public BeforeShowMenuEventArgs(DevExpress.Utils.Menu.DXPopupMenu menu) { Menu = menu; }
        public DevExpress.Utils.Menu.DXPopupMenu Menu { get; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of an editor (its Properties), or of a grid column's editor.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;
        internal BaseEdit Dono;

        public string Name { get; set; }
        public object Tag { get; set; }
        public bool AutoHeight { get; set; } = true;
        public string NullText { get; set; } = "";
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }

        public bool ReadOnly
        {
            get => readOnly;
            set { readOnly = value; Mudou(); }
        }

        /// <summary>Tells the owning editor to show the changed settings.</summary>
        internal void Mudou() => Dono?.AplicarPropriedades();

        public void BeginInit() { }
        public void EndInit() => Mudou();
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;
        private CharacterCasing casing;

        public MaskProperties Mask { get; } = new MaskProperties();
        public string NullValuePrompt { get; set; }

        public int MaxLength
        {
            get => maxLength;
            set { maxLength = value; Mudou(); }
        }

        public CharacterCasing CharacterCasing
        {
            get => casing;
            set { casing = value; Mudou(); }
        }

        /// <summary>Raised before the editor's context menu opens; clearing the items hides it.</summary>
        public event BeforeShowMenuEventHandler BeforeShowMenu;
        internal void OnBeforeShowMenu(BeforeShowMenuEventArgs e) => BeforeShowMenu?.Invoke(Dono, e);

        public event KeyEventHandler KeyDown;
        internal void OnKeyDown(object sender, KeyEventArgs e) => KeyDown?.Invoke(sender, e);
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles estilo;

        public RepositoryItemButtonEdit() { Buttons = new EditorButtonCollection(this); }

        public EditorButtonCollection Buttons { get; }

        public TextEditStyles TextEditStyle
        {
            get => estilo;
            set { estilo = value; Mudou(); }
        }

        public event ButtonPressedEventHandler ButtonClick;
        internal void OnButtonClick(ButtonPressedEventArgs e) => ButtonClick?.Invoke(Dono, e);
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public bool PopupSizeable { get; set; }
        public Size PopupFormMinSize { get; set; }
        public ResizeMode PopupResizeMode { get; set; }
        public bool ShowPopupShadow { get; set; }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public decimal MaxValue { get; set; }
        public decimal MinValue { get; set; }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit() { CalendarTimeProperties = new RepositoryItemButtonEdit(); }
        public RepositoryItemButtonEdit CalendarTimeProperties { get; }
        public DateTime MinValue { get; set; }
        public DateTime MaxValue { get; set; }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
    }

    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        private object dataSource;
        private string displayMember = "", valueMember = "";

        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; Mudou(); }
        }

        public string DisplayMember
        {
            get => displayMember;
            set { displayMember = value ?? ""; Mudou(); }
        }

        public string ValueMember
        {
            get => valueMember;
            set { valueMember = value ?? ""; Mudou(); }
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public int DropDownRows { get; set; } = 7;
        public SearchMode SearchMode { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowHeader { get; set; } = true;
        public DefaultBoolean AcceptEditorTextAsNewValue { get; set; }

        /// <summary>Raised when the list opens over typed text; a Criteria set here filters the rows.</summary>
        public event PopupFilterEventHandler PopupFilter;
        internal void OnPopupFilter(PopupFilterEventArgs e) => PopupFilter?.Invoke(Dono, e);
    }

    public class RepositoryItemSearchLookUpEdit : RepositoryItemLookUpEditBase
    {
        public XtraGrid.Views.Grid.GridView PopupView { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "";

        public string Caption
        {
            get => caption;
            set { caption = value; Mudou(); }
        }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items = new RadioGroupItemCollection(this); }
        public RadioGroupItemCollection Items { get; }
    }

    public class RepositoryItemToggleSwitch : RepositoryItemCheckEdit
    {
        private string onText = "On", offText = "Off";

        public string OnText
        {
            get => onText;
            set { onText = value; Mudou(); }
        }

        public string OffText
        {
            get => offText;
            set { offText = value; Mudou(); }
        }
    }
}
