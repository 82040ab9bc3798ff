// Stand-in for DevExpress.Utils, DevExpress.Data, DevExpress.LookAndFeel and DevExpress.Skins
// (the DevExpress WinForms suite, not served here): appearance objects, tool tips, menus, formats,
// filter criteria and the skin settings the forms use. Appearance and skins are accepted and change
// nothing; menus and criteria do their plain work.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum EditorShowMode { Default, MouseDown }
    public enum FormatType { None, Numeric, DateTime }
    public enum GroupStyle { Normal, Title }
    /// <summary>
    /// Only Default, Center and Far exist in this stub, while DevExpress also has Near, so code
    /// that names Near will not compile against it.
    /// </summary>
    public enum HorzAlignment { Default, Center, Far }
    public enum VertAlignment { Default, Center }
    public enum Locations { Default, Top }
    public enum ToolTipIconType { None }

    /// <summary>Formats a value for display: "C2", "n2" or a composite "{0:C2}".</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        public string Format(object valor)
        {
            if (valor == null || valor == DBNull.Value) return "";
            if (string.IsNullOrEmpty(FormatString) || FormatType == FormatType.None) return Convert.ToString(valor);
            if (FormatString.Contains("{0")) return string.Format(FormatString, valor);
            return valor is IFormattable f ? f.ToString(FormatString, null) : Convert.ToString(valor);
        }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseImage { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public Image Image { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }

    public class ToolTipItem
    {
        public string Text { get; set; }
        public int LeftIndent { get; set; }
    }

    public class ToolTipTitleItem : ToolTipItem
    {
        public ImageOptions ImageOptions { get; } = new ImageOptions();
    }

    public class ToolTipSeparatorItem : ToolTipItem
    {
    }

    /// <summary>A tool tip of several lines; its text is the lines joined.</summary>
    public class SuperToolTip
    {
        public List<ToolTipItem> Items { get; } = new List<ToolTipItem>();

        public override string ToString() =>
            string.Join(Environment.NewLine, Items.Where(i => !string.IsNullOrEmpty(i.Text)).Select(i => i.Text));
    }

    /// <summary>Images of a button, item or column; the plain image is the one shown.</summary>
    public class ImageOptions
    {
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
        public Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public XtraEditors.ImageAlignToText ImageToTextAlignment { get; set; }
    }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>A vector image; the stand-in keeps it and draws nothing for it.</summary>
    [Serializable]
    public class SvgImage
    {
    }
}

namespace DevExpress.Utils.Win
{
    /// <summary>An editor that opens a popup window.</summary>
    public interface IPopupControl
    {
        System.Windows.Forms.Form PopupWindow { get; }
    }
}

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption, EventHandler click = null) { Caption = caption; if (click != null) Click += click; }
        public string Caption { get; set; }
        public event EventHandler Click;
        internal void OnClick() => Click?.Invoke(this, EventArgs.Empty);
    }

    public class DXSubMenuItem : DXMenuItem
    {
        public List<DXMenuItem> Items { get; } = new List<DXMenuItem>();
    }

    public class DXPopupMenu : DXSubMenuItem
    {
        /// <summary>Shows the items as a context menu at a point of a control.</summary>
        internal void Mostrar(Control dono, Point ponto)
        {
            if (Items.Count == 0) return;
            var menu = new ContextMenuStrip();
            foreach (var item in Items)
            {
                var i = item;
                menu.Items.Add(i.Caption, null, (s, e) => i.OnClick());
            }
            menu.Closed += (s, e) => dono.BeginInvoke(new Action(menu.Dispose));
            menu.Show(dono, ponto);
        }
    }
}

namespace DevExpress.Data
{
    /// <summary>
    /// Descending is absent in this stub, unlike DevExpress, so only unsorted and ascending orders
    /// can be written.
    /// </summary>
    public enum ColumnSortOrder { None, Ascending }
    public enum SummaryItemType { None, Sum }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class SelectionChangedEventArgs : EventArgs
    {
    }
}

namespace DevExpress.Data.Filtering
{
    public enum FilterCondition { Contains, StartsWith }
    public enum FunctionOperatorType { Contains }
    public enum GroupOperatorType { And, Or }

    /// <summary>A filter condition evaluated on a row (an object or a DataRowView).</summary>
    public abstract class CriteriaOperator
    {
        internal abstract object Avaliar(object linha);
    }

    public class OperandValue : CriteriaOperator
    {
        public OperandValue(object value) { Value = value; }
        public object Value { get; set; }
        internal override object Avaliar(object linha) => Value;
    }

    public class OperandProperty : CriteriaOperator
    {
        public OperandProperty(string propertyName) { PropertyName = propertyName; }
        public string PropertyName { get; set; }
        internal override object Avaliar(object linha) => XtraEditors.Dados.Valor(linha, PropertyName);
    }

    public class FunctionOperator : CriteriaOperator
    {
        public FunctionOperator(FunctionOperatorType type, params CriteriaOperator[] operands)
        {
            OperatorType = type;
            Operands = operands.ToList();
        }

        public FunctionOperatorType OperatorType { get; set; }
        public List<CriteriaOperator> Operands { get; }

        internal override object Avaliar(object linha)
        {
            // Contains, the only function the forms use.
            var texto = Convert.ToString(Operands[0].Avaliar(linha)) ?? "";
            var busca = Convert.ToString(Operands[1].Avaliar(linha)) ?? "";
            return texto.IndexOf(busca, StringComparison.CurrentCultureIgnoreCase) >= 0;
        }
    }

    public class GroupOperator : CriteriaOperator
    {
        public GroupOperator(GroupOperatorType type, IEnumerable<CriteriaOperator> operands)
        {
            OperatorType = type;
            Operands = operands.ToList();
        }

        public GroupOperatorType OperatorType { get; set; }
        public List<CriteriaOperator> Operands { get; }

        internal override object Avaliar(object linha) =>
            OperatorType == GroupOperatorType.Or
                ? Operands.Any(o => Equals(o.Avaliar(linha), true))
                : Operands.All(o => Equals(o.Avaliar(linha), true));
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, Skin }

    /// <summary>The application look and feel; accepted and changes nothing.</summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public bool UseDefaultLookAndFeel { get; set; }
        public bool UseWindowsXPTheme { get; set; }
        public LookAndFeelStyle Style { get; set; }
        public string SkinName { get; set; }
        /// <summary>
        /// In this stub SetSkinStyle only records the name, while in DevExpress it applies that
        /// skin to every control that follows the default look and feel.
        /// </summary>
        public void SetSkinStyle(string skinName) => SkinName = skinName;
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        /// <summary>Form skins; the forms keep their plain frames.</summary>
        public static void EnableFormSkins() { }
    }
}
