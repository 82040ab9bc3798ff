// Stand-in for DevExpress.XtraEditors (the DevExpress WinForms suite, not served here): the form,
// label, button, group and list controls and the editors, as plain WinForms controls. An editor
// holds its EditValue and shows it as text in a TextBox; buttons of a ButtonEdit raise ButtonClick;
// a SpinEdit steps with the arrow keys; a DateEdit picks its date from a calendar.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Editors keep their value in BaseEdit and show it through one hosted WinForms control, which
    /// Hospedar docks and whose key, click and text events it raises again as the editor's own.
    /// MostrarValor writes the value to the hosted control under a flag, so the control's text
    /// events do not feed it back. Text the user types goes the other way through TextoDigitado and
    /// ValorDoUsuario, which leave that text as it is. The Properties settings are copied to the
    /// hosted control when the control is created. XtraForm asks the handlers registered in Atalhos
    /// for a shortcut key before normal key processing, then the visible bars among its child
    /// controls.
    /// </summary>
    public enum FindMode { Default, Always }
    public enum FormatCondition { None, Expression }
    public enum ImageAlignToText { None, LeftCenter }
    /// <summary>
    /// DevExpress also has a Horizontal member, which this stub does not define.
    /// </summary>
    public enum LabelAutoSizeMode { Default, None, Vertical }

    /// <summary>Reads rows of a data source (objects, DataRowViews) by member paths like "A.B".</summary>
    internal static class Dados
    {
        internal static object Valor(object linha, string caminho)
        {
            if (string.IsNullOrEmpty(caminho)) return linha;
            foreach (var parte in caminho.Split('.'))
            {
                if (linha == null || linha == DBNull.Value) return null;
                linha = TypeDescriptor.GetProperties(linha)[parte]?.GetValue(linha);
            }
            return linha;
        }

        internal static IList Lista(object dataSource) =>
            dataSource == null ? null : ListBindingHelper.GetList(dataSource) as IList;

        /// <summary>Equal values, numbers of different types compared by value.</summary>
        internal static bool Iguais(object a, object b)
        {
            if (Equals(a, b)) return true;
            if (a == null || b == null) return false;
            if (Numero(a) && Numero(b)) return Convert.ToDecimal(a) == Convert.ToDecimal(b);
            return false;
        }

        private static bool Numero(object o) =>
            o is int || o is long || o is short || o is byte || o is decimal || o is double || o is float;
    }

    /// <summary>One shared tool tip for the controls that set ToolTip or SuperTip.</summary>
    internal static class Dicas
    {
        private static readonly ToolTip dica = new ToolTip();
        internal static void Definir(Control c, string texto) => dica.SetToolTip(c, texto);
    }

    /// <summary>Shortcut keys of bar items, asked by the stand-in forms before the focused control.</summary>
    internal static class Atalhos
    {
        internal interface IAtalhos
        {
            bool Processar(Keys tecla);
        }

        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Form, System.Collections.Generic.List<IAtalhos>> porForm =
            new System.Runtime.CompilerServices.ConditionalWeakTable<Form, System.Collections.Generic.List<IAtalhos>>();

        internal static void Registrar(Form form, IAtalhos dono)
        {
            var lista = porForm.GetOrCreateValue(form);
            if (!lista.Contains(dono)) lista.Add(dono);
        }

        /// <summary>Bar managers registered on the form, then bars among its controls.</summary>
        internal static bool Processar(Form form, Keys tecla)
        {
            if (porForm.TryGetValue(form, out var lista) && lista.Any(d => d.Processar(tecla))) return true;
            return Dentro(form, tecla);
        }

        private static bool Dentro(Control c, Keys tecla)
        {
            foreach (Control filho in c.Controls)
                if ((filho is IAtalhos a && filho.Visible && a.Processar(tecla)) || Dentro(filho, tecla)) return true;
            return false;
        }
    }

    public class XtraForm : Form
    {
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) =>
            Atalhos.Processar(this, keyData) || base.ProcessCmdKey(ref msg, keyData);
    }

    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode;

        public LabelControl() { AutoSize = true; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ImageAlignToText ImageAlignToText { get; set; }

        /// <summary>Default grows the label to its text; None and Vertical keep the designed size.</summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            // In DevExpress, Vertical keeps the width and grows the height to fit the wrapped
            // text; this stub only turns AutoSize off, as None does, so the height stays as
            // designed.
            set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default; }
        }
    }

    public class SimpleButton : Button
    {
        private string toolTip;
        private SuperToolTip superTip;

        public SimpleButton()
        {
            ImageOptions = new ButtonImageOptions(this);
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ButtonImageOptions ImageOptions { get; }
        public object StyleController { get; set; }

        public string ToolTip
        {
            get => toolTip;
            set { toolTip = value; Dicas.Definir(this, value); }
        }

        public SuperToolTip SuperTip
        {
            get => superTip;
            set { superTip = value; Dicas.Definir(this, value?.ToString()); }
        }

        /// <summary>The button's images; the plain image is shown on the button.</summary>
        public class ButtonImageOptions : ImageOptions
        {
            private readonly SimpleButton botao;
            internal ButtonImageOptions(SimpleButton botao) { this.botao = botao; }

            public new Image Image
            {
                get => base.Image;
                set { base.Image = value; botao.Image = value; }
            }
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ListBoxControl : ListBox
    {
    }

    /// <summary>
    /// Base of the editors: holds EditValue and hosts the control that shows it; key, click and
    /// text events of that control are raised as the editor's own.
    /// </summary>
    public class BaseEdit : Control
    {
        private object valor;
        private string toolTip;
        protected Control Editor;

        protected BaseEdit()
        {
            SetStyle(ControlStyles.Selectable, false);
            Properties = CriarPropriedades();
            Properties.Dono = this;
            Size = new Size(100, 20);
        }

        protected virtual RepositoryItem CriarPropriedades() => new RepositoryItem();

        public RepositoryItem Properties { get; }
        public bool EnterMoveNextControl { get; set; }
        public object StyleController { get; set; }
        public object MenuManager { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }

        public string ToolTip
        {
            get => toolTip;
            set { toolTip = value; Dicas.Definir(Editor ?? this, value); }
        }

        public event EventHandler EditValueChanged;

        [Bindable(true)]
        public virtual object EditValue
        {
            get => valor;
            set
            {
                var mudou = !Iguais(valor, value);
                valor = value;
                MostrarValor();
                if (mudou) EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private static bool Iguais(object a, object b) => Equals(a, b) && a?.GetType() == b?.GetType();

        /// <summary>Sets the value from what the user entered, leaving the shown text as it is.</summary>
        internal void ValorDoUsuario(object novo)
        {
            if (Iguais(valor, novo)) return;
            valor = novo;
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void MostrarValor() { }

        /// <summary>Shows the Properties' settings on the hosted control.</summary>
        internal virtual void AplicarPropriedades() { }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            AplicarPropriedades();
        }

        public override string Text
        {
            get => Editor != null ? Editor.Text : base.Text;
            set { if (Editor != null) Editor.Text = value; else base.Text = value; }
        }

        public new bool Focus() => Editor != null ? Editor.Focus() : base.Focus();

        /// <summary>Focus given to the editor (e.g. as a form's ActiveControl) goes to the control it hosts.</summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Editor?.Focus();
        }

        protected void Hospedar(Control c)
        {
            Editor = c;
            c.Dock = DockStyle.Fill;
            Controls.Add(c);
            c.KeyDown += (s, e) =>
            {
                AntesDaTecla(e);
                if (e.Handled) return;
                OnKeyDown(e);
                if (EnterMoveNextControl && e.KeyCode == Keys.Enter && !e.Handled && c.ContainsFocus)
                {
                    e.SuppressKeyPress = true;
                    FindForm()?.SelectNextControl(c, true, true, true, true);
                }
            };
            c.KeyPress += (s, e) => OnKeyPress(e);
            c.KeyUp += (s, e) => OnKeyUp(e);
            c.Click += (s, e) => OnClick(e);
            c.TextChanged += (s, e) => OnTextChanged(e);
        }

        /// <summary>The editor's own handling of a key, before the KeyDown handlers.</summary>
        protected virtual void AntesDaTecla(KeyEventArgs e) { }
    }

    public class TextEdit : BaseEdit
    {
        protected readonly TextBox Caixa = new TextBox();
        private bool mostrando;

        public TextEdit()
        {
            Hospedar(Caixa);
            Caixa.TextChanged += (s, e) => { if (!mostrando) TextoDigitado(); };
            Caixa.KeyPress += (s, e) =>
            {
                if (char.IsControl(e.KeyChar) || Caixa.ReadOnly) return;
                var novo = Caixa.Text.Remove(Caixa.SelectionStart, Caixa.SelectionLength).Insert(Caixa.SelectionStart, e.KeyChar.ToString());
                if (!Properties.Mask.Aceita(e.KeyChar, novo)) e.Handled = true;
            };
            Caixa.ContextMenuStrip = new ContextMenuStrip();
            Caixa.ContextMenuStrip.Opening += AbrirMenu;
        }

        protected override RepositoryItem CriarPropriedades() => new RepositoryItemTextEdit();
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

        public void SelectAll() => Caixa.SelectAll();

        /// <summary>The text typed becomes the value (a number under a numeric mask).</summary>
        protected virtual void TextoDigitado()
        {
            if (Properties.Mask.MaskType == MaskType.Numeric)
                ValorDoUsuario(Numero(Caixa.Text));
            else
                ValorDoUsuario(Caixa.Text);
        }

        /// <summary>A number typed or shown (a currency symbol and separators allowed), or null.</summary>
        internal static object Numero(string texto) =>
            decimal.TryParse(texto, NumberStyles.Currency, CultureInfo.CurrentCulture, out var n) ? (object)n : null;

        protected override void MostrarValor() => MostrarTexto(Formatar(EditValue));

        /// <summary>The value as text: by DisplayFormat, or a numeric mask used as display format.</summary>
        protected virtual string Formatar(object valor)
        {
            if (valor is IFormattable f && !(valor is DateTime))
            {
                if (Properties.DisplayFormat.FormatType != FormatType.None) return Properties.DisplayFormat.Format(valor);
                if (Properties.Mask.MaskType == MaskType.Numeric && Properties.Mask.UseMaskAsDisplayFormat && Properties.Mask.EditMask.Length > 0)
                    return f.ToString(Properties.Mask.EditMask, CultureInfo.CurrentCulture);
            }
            return valor is DateTime d ? d.ToString(CultureInfo.CurrentCulture) : Convert.ToString(valor, CultureInfo.CurrentCulture) ?? "";
        }

        protected void MostrarTexto(string texto)
        {
            mostrando = true;
            try { Caixa.Text = texto; }
            finally { mostrando = false; }
        }

        internal override void AplicarPropriedades()
        {
            Caixa.ReadOnly = Properties.ReadOnly;
            Caixa.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            Caixa.CharacterCasing = Properties.CharacterCasing;
        }

        private void AbrirMenu(object sender, CancelEventArgs e)
        {
            var menu = new DevExpress.Utils.Menu.DXPopupMenu();
            menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Recortar", (s, a) => Caixa.Cut()));
            menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Copiar", (s, a) => Caixa.Copy()));
            menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Colar", (s, a) => Caixa.Paste()));
            menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Selecionar tudo", (s, a) => Caixa.SelectAll()));
            Properties.OnBeforeShowMenu(new BeforeShowMenuEventArgs(menu));
            e.Cancel = true;
            menu.Mostrar(Caixa, Caixa.PointToClient(MousePosition));
        }
    }

    public class ButtonEdit : TextEdit
    {
        private readonly FlowLayoutPanel botoes = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false, Margin = Padding.Empty };

        public ButtonEdit()
        {
            Controls.Add(botoes);
        }

        protected override RepositoryItem CriarPropriedades() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        internal override void AplicarPropriedades()
        {
            base.AplicarPropriedades();
            Caixa.ReadOnly |= Properties.TextEditStyle == TextEditStyles.DisableTextEditor;
            botoes.Controls.Clear();
            foreach (var (rotulo, acao) in Botoes())
            {
                var b = new Button { Text = rotulo, Width = 20, Dock = DockStyle.Right, TabStop = false, Margin = Padding.Empty, FlatStyle = FlatStyle.Flat };
                b.Click += (s, e) => { Caixa.Focus(); acao(); };
                botoes.Controls.Add(b);
            }
        }

        /// <summary>The buttons shown at the right: those of Properties.Buttons, raising ButtonClick.</summary>
        protected virtual System.Collections.Generic.IEnumerable<(string, Action)> Botoes() =>
            Properties.Buttons.Select(b => (b.Rotulo, (Action)(() => ClicarBotao(b))));

        protected virtual void ClicarBotao(EditorButton botao) => Properties.OnButtonClick(new ButtonPressedEventArgs(botao));
    }

    public class SpinEdit : ButtonEdit
    {
        public SpinEdit()
        {
            Properties.Mask.MaskType = MaskType.Numeric;
            base.EditValue = 0m;
        }

        protected override RepositoryItem CriarPropriedades() => new RepositoryItemSpinEdit();
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;

        /// <summary>The value is a decimal, kept between MinValue and MaxValue when they are set.</summary>
        public override object EditValue
        {
            get => base.EditValue;
            set => base.EditValue = Converter(value);
        }


        private object Converter(object v)
        {
            if (v == null || v == DBNull.Value) return null;
            if (!(Numero(Convert.ToString(v, CultureInfo.CurrentCulture)) is decimal n)) return v;
            if (Properties.MaxValue != 0 || Properties.MinValue != 0) n = Math.Min(Math.Max(n, Properties.MinValue), Properties.MaxValue);
            return n;
        }

        protected override void TextoDigitado() => ValorDoUsuario(Numero(Caixa.Text) ?? 0m);

        protected override System.Collections.Generic.IEnumerable<(string, Action)> Botoes()
        {
            yield return ("▼", () => Passo(-1));
            yield return ("▲", () => Passo(1));
        }

        protected override void AntesDaTecla(KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down) return;
            Passo(e.KeyCode == Keys.Up ? 1 : -1);
            e.Handled = true;
        }

        private void Passo(int passo)
        {
            // Every step here is exactly 1; a DevExpress SpinEdit steps by Properties.Increment
            // instead.
            if (!Properties.ReadOnly) EditValue = Convert.ToDecimal(EditValue ?? 0m) + passo;
        }
    }

    /// <summary>An editor whose button (or F4, Alt+Down) opens a drop-down; Popup is raised when it opens.</summary>
    public abstract class PopupBaseEdit : ButtonEdit
    {
        protected PopupBaseEdit()
        {
            Caixa.MouseUp += (s, e) => { if (Properties.TextEditStyle == TextEditStyles.DisableTextEditor) AbrirPopup(); };
        }

        public event EventHandler Popup;

        protected override void ClicarBotao(EditorButton botao)
        {
            base.ClicarBotao(botao);
            AbrirPopup();
        }

        protected override void AntesDaTecla(KeyEventArgs e)
        {
            if (e.KeyCode != Keys.F4 && !(e.Alt && e.KeyCode == Keys.Down)) return;
            AbrirPopup();
            e.Handled = true;
        }

        protected abstract void AbrirPopup();

        /// <summary>Shows a control in a drop-down under the editor.</summary>
        internal CaixaSuspensa Mostrar(Control conteudo)
        {
            var popup = new CaixaSuspensa(conteudo);
            popup.Show(this, new Point(0, Height));
            conteudo.Focus();
            OnPopup();
            return popup;
        }

        protected void OnPopup() => Popup?.Invoke(this, EventArgs.Empty);
    }

    public class DateEdit : PopupBaseEdit
    {
        protected override RepositoryItem CriarPropriedades() => new RepositoryItemDateEdit();
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;

        public DateTime DateTime
        {
            get => EditValue is DateTime d ? d : DateTime.MinValue;
            set => EditValue = value;
        }

        protected override string Formatar(object valor) =>
            valor is DateTime d ? d.ToString("d", CultureInfo.CurrentCulture) : base.Formatar(valor);

        /// <summary>A typed date becomes the value; text that is no date leaves it empty.</summary>
        protected override void TextoDigitado() =>
            ValorDoUsuario(DateTime.TryParse(Caixa.Text, CultureInfo.CurrentCulture, DateTimeStyles.None, out var d) ? (object)d : null);

        protected override void AbrirPopup()
        {
            var calendario = new MonthCalendar { MaxSelectionCount = 1 };
            if (Properties.MinValue != DateTime.MinValue) calendario.MinDate = Properties.MinValue;
            if (Properties.MaxValue != DateTime.MinValue) calendario.MaxDate = Properties.MaxValue;
            if (EditValue is DateTime atual) calendario.SetDate(atual);
            var popup = Mostrar(calendario);
            calendario.DateSelected += (s, e) => { EditValue = e.Start.Date; popup.Close(); };
        }
    }

    /// <summary>A drop-down window under an editor, holding one control.</summary>
    internal class CaixaSuspensa : ToolStripDropDown
    {
        internal CaixaSuspensa(Control conteudo)
        {
            Padding = Padding.Empty;
            AutoSize = false;
            Size = conteudo.Size;
            Items.Add(new ToolStripControlHost(conteudo) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = conteudo.Size });
            Closed += (s, e) => BeginInvoke(new Action(Dispose));
        }
    }

    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox caixa = new CheckBox();

        public CheckEdit()
        {
            Hospedar(caixa);
            base.EditValue = false;
            caixa.CheckedChanged += (s, e) => ValorDoUsuario(caixa.Checked);
        }

        protected override RepositoryItem CriarPropriedades() => new RepositoryItemCheckEdit();
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;

        internal bool Checked => caixa.Checked;

        protected override void MostrarValor() => caixa.Checked = EditValue is bool b && b;

        internal override void AplicarPropriedades()
        {
            caixa.Text = Properties.Caption;
            caixa.AutoCheck = !Properties.ReadOnly;
        }
    }

    public class ToggleSwitch : CheckEdit
    {
        protected override RepositoryItem CriarPropriedades() => new RepositoryItemToggleSwitch();
        public new RepositoryItemToggleSwitch Properties => (RepositoryItemToggleSwitch)base.Properties;

        internal override void AplicarPropriedades() => Editor.Text = Checked ? Properties.OnText : Properties.OffText;

        protected override void MostrarValor()
        {
            base.MostrarValor();
            AplicarPropriedades();
        }
    }

    /// <summary>Radio buttons, one per item; EditValue is the chosen item's Value.</summary>
    public class RadioGroup : BaseEdit
    {
        private readonly FlowLayoutPanel painel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown };

        public RadioGroup() { Hospedar(painel); }

        protected override RepositoryItem CriarPropriedades() => new RepositoryItemRadioGroup();
        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;

        public int SelectedIndex
        {
            get
            {
                for (var i = 0; i < Properties.Items.Count; i++)
                    if (Dados.Iguais(Properties.Items[i].Value, EditValue)) return i;
                return -1;
            }
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null;
        }

        internal override void AplicarPropriedades()
        {
            painel.Controls.Clear();
            foreach (var item in Properties.Items)
            {
                var i = item;
                var r = new RadioButton { Text = i.Description, AutoSize = true };
                r.CheckedChanged += (s, e) => { if (r.Checked) ValorDoUsuario(i.Value); };
                painel.Controls.Add(r);
            }
            MostrarValor();
        }

        protected override void MostrarValor()
        {
            var indice = SelectedIndex;
            for (var i = 0; i < painel.Controls.Count; i++) ((RadioButton)painel.Controls[i]).Checked = i == indice;
        }
    }

    public class XtraInputBoxArgs
    {
        public string Caption { get; set; }
        public string Prompt { get; set; }
        public int DefaultButtonIndex { get; set; }
        public BaseEdit Editor { get; set; }
    }

    /// <summary>Asks for a value in a small dialog; OK returns the editor's value, Cancel null.</summary>
    public static class XtraInputBox
    {
        public static object Show(XtraInputBoxArgs args)
        {
            var editor = args.Editor ?? new TextEdit();
            using (var form = new Form { Text = args.Caption, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ClientSize = new Size(380, 120) })
            {
                var prompt = new Label { Text = args.Prompt, Location = new Point(12, 10), Size = new Size(356, 30) };
                editor.Location = new Point(12, 44);
                editor.Size = new Size(356, 22);
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(212, 84) };
                var cancelar = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel, Location = new Point(293, 84) };
                form.Controls.AddRange(new Control[] { prompt, editor, ok, cancelar });
                form.AcceptButton = args.DefaultButtonIndex == 1 ? cancelar : ok;
                form.CancelButton = cancelar;
                form.Shown += (s, e) => editor.Focus();
                var resposta = form.ShowDialog(Form.ActiveForm);
                form.Controls.Remove(editor);
                return resposta == DialogResult.OK ? editor.EditValue : null;
            }
        }
    }

    /// <summary>A conditional format of a grid; the colours are accepted and change nothing.</summary>
    public class FormatConditionRuleValue
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormatCondition Condition { get; set; }
        public string Expression { get; set; }
    }

    public class FormatConditionRuleExpression
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string Expression { get; set; }
    }
}
