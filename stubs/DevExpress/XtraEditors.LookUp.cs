// Stand-in for the DevExpress look-up editors (LookUpEdit, SearchLookUpEdit, ComboBoxEdit) and the
// search look-up popup (DevExpress.XtraEditors.Popup), from the DevExpress WinForms suite, not
// served here. A look-up lists the rows of its DataSource by DisplayMember and holds the chosen
// row's ValueMember as EditValue.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public abstract class LookUpEditBase : PopupBaseEdit
    {
        private RepositoryItemLookUpEditBase Base => (RepositoryItemLookUpEditBase)base.Properties;

        internal IEnumerable<object> Linhas => Dados.Lista(Base.DataSource)?.Cast<object>() ?? Enumerable.Empty<object>();
        internal object ValorDe(object linha) => Dados.Valor(linha, Base.ValueMember);
        internal string TextoDe(object linha) => Convert.ToString(Dados.Valor(linha, Base.DisplayMember), CultureInfo.CurrentCulture) ?? "";

        /// <summary>The row whose value is EditValue.</summary>
        public object GetSelectedDataRow() =>
            EditValue == null ? null : Linhas.FirstOrDefault(l => Dados.Iguais(ValorDe(l), EditValue));

        protected override string Formatar(object valor)
        {
            var linha = GetSelectedDataRow();
            return linha != null ? TextoDe(linha) : "";
        }

        internal override void AplicarPropriedades()
        {
            base.AplicarPropriedades();
            MostrarValor();
        }
    }

    public class LookUpEdit : LookUpEditBase
    {
        private bool digitado;

        protected override RepositoryItem CriarPropriedades() => new RepositoryItemLookUpEdit();
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;

        /// <summary>Raised when typed text matches no row; Handled takes DisplayValue as the value.</summary>
        public event ProcessNewValueEventHandler ProcessNewValue;

        public int ItemIndex
        {
            get => Linhas.ToList().IndexOf(GetSelectedDataRow());
            set
            {
                var linhas = Linhas.ToList();
                EditValue = value >= 0 && value < linhas.Count ? ValorDe(linhas[value]) : null;
            }
        }

        protected override void TextoDigitado() => digitado = true;

        protected override void AntesDaTecla(KeyEventArgs e)
        {
            base.AntesDaTecla(e);
            if (e.KeyCode == Keys.Enter) Confirmar();
        }

        protected override void OnLeave(EventArgs e)
        {
            Confirmar();
            base.OnLeave(e);
        }

        /// <summary>
        /// Typed text picks the row shown by that text, or the first one starting with it; other
        /// text is offered to ProcessNewValue, and the box then shows the value it holds.
        /// </summary>
        private void Confirmar()
        {
            if (!digitado) return;
            digitado = false;
            var texto = Caixa.Text;
            if (texto.Length == 0)
            {
                EditValue = null;
                return;
            }
            var linha = Linhas.FirstOrDefault(l => string.Equals(TextoDe(l), texto, StringComparison.CurrentCultureIgnoreCase))
                        ?? Linhas.FirstOrDefault(l => TextoDe(l).StartsWith(texto, StringComparison.CurrentCultureIgnoreCase));
            if (linha != null)
            {
                EditValue = ValorDe(linha);
                return;
            }
            var e = new ProcessNewValueEventArgs(texto);
            ProcessNewValue?.Invoke(this, e);
            if (e.Handled) EditValue = e.DisplayValue;
            else MostrarValor();
        }

        /// <summary>The rows that match the typed text: by the PopupFilter criteria and/or by their text.</summary>
        private List<object> Filtrar()
        {
            var texto = digitado ? Caixa.Text : "";
            if (texto.Length == 0) return Linhas.ToList();
            var e = new PopupFilterEventArgs(texto);
            Properties.OnPopupFilter(e);
            var linhas = Linhas;
            if (e.Criteria != null) linhas = linhas.Where(l => Equals(e.Criteria.Avaliar(l), true));
            if (!e.SuppressSearchCriteria) linhas = linhas.Where(l => TextoDe(l).IndexOf(texto, StringComparison.CurrentCultureIgnoreCase) >= 0);
            return linhas.ToList();
        }

        /// <summary>A row in the list: its visible columns, or its display text.</summary>
        private string Exibir(object linha)
        {
            // In this stub the visible columns are joined into one line of text with no header
            // row, while DevExpress shows them as separate columns under captions.
            var colunas = Properties.Columns.Where(c => c.Visible).ToList();
            return colunas.Count == 0
                ? TextoDe(linha)
                : string.Join("  |  ", colunas.Select(c => Convert.ToString(Dados.Valor(linha, c.FieldName), CultureInfo.CurrentCulture)));
        }

        protected override void AbrirPopup()
        {
            var linhas = Filtrar();
            var lista = new ListBox { IntegralHeight = false, Width = Math.Max(Width, Properties.PopupFormMinSize.Width) };
            lista.Height = lista.ItemHeight * Math.Max(1, Math.Min(Properties.DropDownRows, linhas.Count)) + 4;
            lista.Format += (s, e) => e.Value = Exibir(e.ListItem);
            lista.Items.AddRange(linhas.ToArray());
            lista.SelectedItem = GetSelectedDataRow();
            var popup = Mostrar(lista);
            void Escolher()
            {
                if (lista.SelectedItem == null) return;
                digitado = false;
                EditValue = ValorDe(lista.SelectedItem);
                popup.Close();
                Caixa.Focus();
            }
            lista.Click += (s, e) => Escolher();
            lista.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) Escolher();
                if (e.KeyCode == Keys.Escape) popup.Close();
            };
        }
    }

    public class ComboBoxEdit : PopupBaseEdit
    {
        protected override RepositoryItem CriarPropriedades() => new RepositoryItemComboBox();
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        protected override void AbrirPopup()
        {
            var lista = new ListBox { IntegralHeight = false, Width = Width };
            lista.Items.AddRange(Properties.Items.ToArray());
            // In this stub the list is always at most seven rows high, while DevExpress takes the
            // row count from Properties.DropDownRows, which defaults to seven.
            lista.Height = lista.ItemHeight * Math.Max(1, Math.Min(7, lista.Items.Count)) + 4;
            lista.SelectedItem = EditValue;
            var popup = Mostrar(lista);
            void Escolher()
            {
                if (lista.SelectedItem == null) return;
                EditValue = lista.SelectedItem;
                popup.Close();
                Caixa.Focus();
            }
            lista.Click += (s, e) => Escolher();
            lista.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) Escolher();
                if (e.KeyCode == Keys.Escape) popup.Close();
            };
        }
    }

    /// <summary>
    /// A look-up whose popup window has a find box over a grid of the rows (the PopupView's
    /// columns); the find text filters the rows, Enter or a double click picks the focused row.
    /// </summary>
    public class SearchLookUpEdit : LookUpEditBase, IPopupControl
    {
        private Popup.PopupSearchLookUpEditForm janela;

        public SearchLookUpEdit()
        {
            Caixa.ReadOnly = true;
            Caixa.KeyPress += (s, e) =>
            {
                if (char.IsControl(e.KeyChar)) return;
                e.Handled = true;
                AbrirPopup();
                if (janela != null) janela.Procura.FindTextBox.Text = e.KeyChar.ToString();
            };
        }

        protected override RepositoryItem CriarPropriedades() => new RepositoryItemSearchLookUpEdit();
        public new RepositoryItemSearchLookUpEdit Properties => (RepositoryItemSearchLookUpEdit)base.Properties;

        Form IPopupControl.PopupWindow => janela;

        internal override void AplicarPropriedades()
        {
            base.AplicarPropriedades();
            Caixa.ReadOnly = true;
        }

        protected override void AbrirPopup()
        {
            if (janela != null) return;
            var view = Properties.PopupView ?? new XtraGrid.Views.Grid.GridView();
            janela = new Popup.PopupSearchLookUpEditForm(view, Properties.DataSource);
            janela.Location = PointToScreen(new System.Drawing.Point(0, Height));
            // In this stub the width is the editor's width with a floor of 500 and the height is
            // fixed at 300, while DevExpress sizes the popup from the repository item's popup size
            // settings.
            janela.Width = Math.Max(Width, 500);
            var find = janela.Procura.FindTextBox;
            KeyEventHandler tecla = (s, e) => { if (e.KeyCode == Keys.Enter) Escolher(view); };
            EventHandler duploClique = (s, e) => Escolher(view);
            view.KeyDown += tecla;
            view.DoubleClick += duploClique;
            janela.FormClosed += (s, e) =>
            {
                view.KeyDown -= tecla;
                view.DoubleClick -= duploClique;
                view.Filtro = null;
                janela = null;
            };
            janela.Show(FindForm());
            find.Focus();
            OnPopup();
            // Picks after the handlers the Popup event attached to the find box have run.
            find.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) Escolher(view);
                if (e.KeyCode == Keys.Escape) janela?.Close();
            };
        }

        private void Escolher(XtraGrid.Views.Grid.GridView view)
        {
            if (janela == null) return;
            var linha = view.GetRow(view.FocusedRowHandle);
            janela.Close();
            if (linha != null) EditValue = ValorDe(linha);
            Caixa.Focus();
        }
    }
}

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>The search look-up's popup window, holding the find box and the grid.</summary>
    public class PopupSearchLookUpEditForm : Form
    {
        internal readonly XtraGrid.Editors.SearchEditLookUpPopup Procura = new XtraGrid.Editors.SearchEditLookUpPopup { Dock = DockStyle.Fill };

        internal PopupSearchLookUpEditForm(XtraGrid.Views.Grid.GridView view, object dataSource)
        {
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Height = 300;
            Controls.Add(Procura);
            var grade = Procura.Grade;
            grade.MainView = view;
            grade.DataSource = dataSource;
            Procura.FindTextBox.TextChanged += (s, e) =>
            {
                var texto = Procura.FindTextBox.Text;
                view.Filtro = texto.Length == 0 ? null : (Func<object, bool>)(l => Achar(view, l, texto));
                grade.Ligar();
            };
            Deactivate += (s, e) => { if (!fechando) Close(); };
        }

        private bool fechando;

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            fechando = true;
            base.OnFormClosing(e);
        }

        /// <summary>Whether a row's find columns contain (or start with) the find text.</summary>
        private static bool Achar(XtraGrid.Views.Grid.GridView view, object linha, string texto)
        {
            var colunas = view.OptionsFind.FindFilterColumns == "*" || string.IsNullOrEmpty(view.OptionsFind.FindFilterColumns)
                ? view.Columns.Where(c => c.Visible).Select(c => c.FieldName)
                : view.OptionsFind.FindFilterColumns.Split(';');
            var inicio = view.OptionsFind.Condition == DevExpress.Data.Filtering.FilterCondition.StartsWith;
            // In this stub the whole find text is matched as one string, so "ab cd" only matches a
            // cell containing that exact run. The DevExpress find panel splits the text at spaces
            // and searches each word on its own.
            return colunas.Select(c => Convert.ToString(Dados.Valor(linha, c), CultureInfo.CurrentCulture) ?? "")
                .Any(v => inicio ? v.StartsWith(texto, StringComparison.CurrentCultureIgnoreCase)
                                 : v.IndexOf(texto, StringComparison.CurrentCultureIgnoreCase) >= 0);
        }
    }
}
