using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// While a test runs, on its thread: answers the modal windows that open (keeps their texts, clicks the
    /// button named by the next answer, else the window's Cancel button, as Esc would), keeps the errors that
    /// reach the message loop (Application.ThreadException: a form's Load, a timer), and runs under the
    /// program's culture (pt-BR, set by Program.Main).
    /// </summary>
    public sealed class Dialogos : IDisposable
    {
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        /// <summary>The buttons to click, in the order the windows open.</summary>
        public readonly Queue<string> Respostas;
        readonly HashSet<Form> vistas = new HashSet<Form>();
        readonly Thread thread = Thread.CurrentThread;
        readonly CultureInfo cultura = Thread.CurrentThread.CurrentCulture;
        public readonly List<string> Textos = new List<string>();
        public readonly List<Exception> Erros = new List<Exception>();

        public Dialogos(params string[] respostas)
        {
            Respostas = new Queue<string>(respostas);
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("pt-BR");
            Application.ThreadException += Erro;
            timer.Tick += Responder;
            timer.Start();
        }

        public string Ultimo => Textos.LastOrDefault();

        /// <summary>Pumps the thread's messages until the condition holds or the time runs out; an error out of the loop is kept.</summary>
        public void Esperar(Func<bool> condicao, int ms = 5000)
        {
            var fim = DateTime.Now.AddMilliseconds(ms);
            while (!condicao() && DateTime.Now < fim)
            {
                try { Application.DoEvents(); }
                catch (Exception e) { Erros.Add(e); }
                Thread.Sleep(20);
            }
        }

        void Erro(object s, ThreadExceptionEventArgs e)
        {
            if (Thread.CurrentThread == thread) Erros.Add(e.Exception);
        }

        void Responder(object s, EventArgs e)
        {
            Form janela;
            try
            {
                janela = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && !f.InvokeRequired && !vistas.Contains(f));
            }
            catch (InvalidOperationException) { return; } // another thread opened or closed a form meanwhile
            if (janela == null) return;
            vistas.Add(janela);
            Textos.Add(string.Join("\n", new[] { janela.Text }.Concat(Controles(janela).Where(c => c is Label || c is TextBoxBase).Select(c => c.Text)).Where(t => t.Length > 0)));
            var resposta = Respostas.Count > 0 ? Respostas.Dequeue() : null;
            var botao = (IButtonControl)Controles(janela).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == resposta) ?? janela.CancelButton;
            if (botao != null) botao.PerformClick();
            else janela.Close();
        }

        static IEnumerable<Control> Controles(Control pai)
        {
            foreach (Control c in pai.Controls)
            {
                yield return c;
                foreach (var filho in Controles(c)) yield return filho;
            }
        }

        public void Dispose()
        {
            timer.Dispose();
            Application.ThreadException -= Erro;
            Thread.CurrentThread.CurrentCulture = cultura;
        }
    }

    /// <summary>The forms' own controls and handlers are private: the tests reach them by name.</summary>
    public static class Privado
    {
        const BindingFlags Instancia = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Campo<T>(this object o, string nome)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var campo = t.GetField(nome, Instancia);
                if (campo != null) return (T)campo.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, nome);
        }

        /// <summary>Raises a control's event as the user's action would (OnKeyDown, OnDoubleClick…).</summary>
        public static void Disparar(this Control c, string metodo, EventArgs e)
        {
            typeof(Control).GetMethod(metodo, Instancia).Invoke(c, new object[] { e });
        }
    }

    /// <summary>Form tests share the message loop's error event, the open forms and the program's statics.</summary>
    [CollectionDefinition("Formularios", DisableParallelization = true)]
    public class ColecaoFormularios { }
}
