using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// While a test runs, on its thread: answers the modal windows that open (keeps their texts, runs the next
    /// of Acoes on the window, else clicks the button named by the next answer, else the window's Cancel button,
    /// as Esc would), keeps the errors that reach the message loop (Application.ThreadException: a form's Load,
    /// a timer) or that an answer throws (its window then closed), and runs under the program's culture (pt-BR,
    /// set by Program.Main).
    /// </summary>
    public sealed class Dialogos : IDisposable
    {
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        /// <summary>The buttons to click, in the order the windows open.</summary>
        public readonly Queue<string> Respostas;
        /// <summary>What to do, inside its message loop, with the next window opened (before any answer).</summary>
        public readonly Queue<Action<Form>> Acoes = new Queue<Action<Form>>();
        readonly HashSet<Form> vistas = new HashSet<Form>();
        readonly Thread thread = Thread.CurrentThread;
        readonly CultureInfo cultura = Thread.CurrentThread.CurrentCulture, culturaUI = Thread.CurrentThread.CurrentUICulture;
        public readonly List<string> Textos = new List<string>();
        public readonly List<Exception> Erros = new List<Exception>();

        public Dialogos(params string[] respostas)
        {
            Respostas = new Queue<string>(respostas);
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = CultureInfo.CreateSpecificCulture("pt-BR");
            Application.ThreadException += Erro;
            timer.Tick += Responder;
            timer.Start();
            Application.DoEvents(); // drops a quit message left in this thread's queue, which would end the next modal loop at once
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
            var texto = new[] { janela.Text, janela.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(janela) as string } // Mono's MessageBox draws its text
                .Concat(Privado.Todos(janela).Where(c => c is Label || c is TextBoxBase).Select(c => c.Text));
            Textos.Add(string.Join("\n", texto.Where(t => !string.IsNullOrEmpty(t))));
            // Answered from the window's message loop, not inside this tick: a window the answer opens runs its own loop, where the timer ticks again.
            janela.BeginInvoke((Action)(() =>
            {
                try
                {
                    if (Acoes.Count > 0)
                    {
                        Acoes.Dequeue()(janela);
                        return;
                    }
                    var resposta = Respostas.Count > 0 ? Respostas.Dequeue() : null;
                    var botao = (IButtonControl)Privado.Todos(janela).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == resposta) ?? janela.CancelButton;
                    if (botao != null) botao.PerformClick();
                    else janela.Close();
                }
                catch (Exception erro) { Erros.Add(erro); janela.Close(); }
            }));
        }

        public void Dispose()
        {
            timer.Dispose();
            Application.ThreadException -= Erro;
            Thread.CurrentThread.CurrentCulture = cultura;
            Thread.CurrentThread.CurrentUICulture = culturaUI;
        }
    }

    /// <summary>The program's controls, handlers and methods are private: the tests reach them by name.</summary>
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

        /// <summary>The button of a form with that caption, as the user finds it.</summary>
        public static Button Botao(this Control form, string texto)
        {
            return Todos(form).OfType<Button>().First(b => b.Text.Replace("&", "") == texto);
        }

        internal static IEnumerable<Control> Todos(Control pai) => pai.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Todos(c)));

        /// <summary>Clicks a DotNetBar bar item where the user does: its tool strip item.</summary>
        public static void Clicar(this DevComponents.DotNetBar.BaseItem item) => item.Campo<ToolStripItem>("Vista").PerformClick();

        /// <summary>Raises a control's event as the user's action would (OnKeyDown, OnDoubleClick…).</summary>
        public static void Disparar(this Control c, string metodo, EventArgs e) => Chamar(c, c.GetType(), metodo, e);

        /// <summary>A key typed on a control, as its KeyPress handlers see it; true when a handler refused it.</summary>
        public static bool Tecla(this Control c, char tecla)
        {
            var e = new KeyPressEventArgs(tecla);
            c.Disparar("OnKeyPress", e);
            return e.Handled;
        }

        /// <summary>A method of the program that is not public, called as its own callers do (its exception as it throws it).</summary>
        public static object Chamar(object dono, Type tipo, string metodo, params object[] argumentos)
        {
            try
            {
                return tipo.GetMethod(metodo, Instancia | BindingFlags.Static).Invoke(dono, argumentos);
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }
    }

    /// <summary>Form tests share the message loop's error event, the open forms and the program's statics.</summary>
    [CollectionDefinition("Formularios", DisableParallelization = true)]
    public class ColecaoFormularios { }

    /// <summary>The PDV's tests share its static state (Geral, _Terminal, the caches, the ECF) and run one at a time.</summary>
    [CollectionDefinition("Pdv", DisableParallelization = true)]
    public class ColecaoPdv { }
}
