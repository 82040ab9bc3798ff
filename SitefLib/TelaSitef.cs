using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SitefLib
{
    /// <summary>
    /// The operator's side of the CliSiTef loop in plain WinForms: a status window with the current
    /// message and a button to stop waiting, and modal dialogs for notices, yes/no, menus and data
    /// entry. GerenciadorTef.Tela may hold a subclass that answers otherwise.
    /// </summary>
    public class TelaSitef
    {
        Form _janela;
        Label _mensagem;
        bool _interromper;

        public virtual void Abrir(string titulo)
        {
            _interromper = false;
            _mensagem = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            var cancelar = new Button { Text = "Cancelar", Dock = DockStyle.Bottom };
            cancelar.Click += (s, e) => _interromper = true;
            _janela = new Form { Text = titulo, ClientSize = new Size(400, 140), StartPosition = FormStartPosition.CenterScreen, ControlBox = false, TopMost = true };
            _janela.Controls.Add(_mensagem);
            _janela.Controls.Add(cancelar);
            _janela.Show();
            Application.DoEvents();
        }

        public virtual void Mensagem(string texto)
        {
            _mensagem.Text = texto;
            Application.DoEvents();
        }

        /// <summary>
        /// True once the operator pressed Cancelar on the status window.
        /// </summary>
        public virtual bool Interromper()
        {
            Application.DoEvents();
            return _interromper;
        }

        public virtual void Fechar()
        {
            _janela?.Close();
            _janela = null;
        }

        public virtual void Aviso(string texto)
        {
            MessageBox.Show(texto, "SiTef");
        }

        public virtual bool SimNao(string texto)
        {
            return MessageBox.Show(texto, "SiTef", MessageBoxButtons.YesNo) == DialogResult.Yes;
        }

        /// <summary>
        /// Returns the code of the option chosen, or null when cancelled.
        /// </summary>
        public virtual string Menu(string titulo, List<KeyValuePair<string, string>> opcoes)
        {
            var lista = new ListBox { Dock = DockStyle.Fill };
            foreach (var opcao in opcoes)
                lista.Items.Add(opcao.Key + " - " + opcao.Value);
            lista.SelectedIndex = 0;
            return Dialogo(titulo, lista, () => opcoes[lista.SelectedIndex].Key);
        }

        /// <summary>
        /// Returns the text typed, of min to max characters, or null when cancelled.
        /// </summary>
        public virtual string Coleta(string texto, int min, int max, bool mascarado)
        {
            string resposta;
            do
            {
                var caixa = new TextBox { Dock = DockStyle.Fill, MaxLength = max > 0 ? max : 32767, UseSystemPasswordChar = mascarado };
                resposta = Dialogo(texto, caixa, () => caixa.Text);
            } while (resposta != null && resposta.Length < min);
            return resposta;
        }

        static string Dialogo(string titulo, Control campo, Func<string> resposta)
        {
            using (var dialogo = new Form { Text = "SiTef", ClientSize = new Size(400, 200), StartPosition = FormStartPosition.CenterScreen, MinimizeBox = false, MaximizeBox = false })
            {
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                var cancelar = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel };
                var botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
                botoes.Controls.Add(cancelar);
                botoes.Controls.Add(ok);
                dialogo.Controls.Add(campo);
                dialogo.Controls.Add(new Label { Text = titulo, Dock = DockStyle.Top, Height = 40 });
                dialogo.Controls.Add(botoes);
                dialogo.AcceptButton = ok;
                dialogo.CancelButton = cancelar;
                return dialogo.ShowDialog() == DialogResult.OK ? resposta() : null;
            }
        }
    }
}
