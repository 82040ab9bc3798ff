using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests.Pdv
{
    /// <summary>
    /// Runs a job on its own STA thread, as the program's screen thread, and answers the modal windows
    /// that open meanwhile (the program's messages and dialogs): each one's type and text are kept
    /// (Janelas, Textos), then it is answered by the handler given for its type, or else by the next
    /// button of Botoes, or else closed with Cancel.
    /// </summary>
    internal sealed class Dialogos
    {
        public readonly List<string> Textos = new List<string>();
        public readonly List<Type> Janelas = new List<Type>();
        /// <summary>What an answer's clicks threw (the program would show it in its unhandled-error window); the window is then closed.</summary>
        public readonly List<Exception> Erros = new List<Exception>();
        public readonly Queue<DialogResult> Botoes = new Queue<DialogResult>();
        private readonly Dictionary<Type, Action<Form>> respostas = new Dictionary<Type, Action<Form>>();
        private readonly HashSet<Form> respondidos = new HashSet<Form>();

        public Dialogos(params DialogResult[] botoes)
        {
            foreach (var b in botoes)
                Botoes.Enqueue(b);
        }

        public Dialogos Responder<T>(Action<T> resposta) where T : Form
        {
            respostas[typeof(T)] = f => resposta((T)f);
            return this;
        }

        /// <summary>Runs the job; its exception (an assertion too) is rethrown here. A job still waiting after a minute fails.</summary>
        public void Executar(Action job)
        {
            Exception erro = null;
            var tela = new Thread(() =>
            {
                // The program's culture (Program.Main sets pt-BR for its threads).
                Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("pt-BR");
                using (var relogio = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    relogio.Tick += (s, e) => Responder();
                    relogio.Start();
                    try
                    {
                        job();
                    }
                    catch (Exception ex)
                    {
                        erro = ex;
                    }
                }
            }) { IsBackground = true };
            tela.SetApartmentState(ApartmentState.STA);
            tela.Start();
            if (!tela.Join(TimeSpan.FromMinutes(1)))
                throw new TimeoutException("Janela sem resposta: " + string.Join(" | ", Textos) + "; erros: " + string.Join(" | ", Erros));
            if (erro != null)
                ExceptionDispatchInfo.Capture(erro).Throw();
        }

        private void Responder()
        {
            foreach (var janela in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !respondidos.Contains(f)).ToList())
            {
                respondidos.Add(janela);
                Janelas.Add(janela.GetType());
                Textos.Add(Texto(janela));
                // Answered from the message loop, not inside this tick: a window the answer opens runs its own loop.
                janela.BeginInvoke((Action)(() =>
                {
                    try
                    {
                        if (respostas.TryGetValue(janela.GetType(), out var resposta))
                            resposta(janela);
                        else if (Botoes.Count > 0)
                            Clicar(janela, Botoes.Dequeue());
                        else
                            janela.DialogResult = DialogResult.Cancel;
                    }
                    catch (Exception ex)
                    {
                        Erros.Add(ex);
                        if (!janela.IsDisposed)
                            janela.DialogResult = DialogResult.Cancel;
                    }
                }));
            }
        }

        private static void Clicar(Form janela, DialogResult botao)
        {
            var b = Todos(janela).OfType<Button>().FirstOrDefault(c => c.DialogResult == botao);
            if (b != null)
                b.PerformClick();
            else
                janela.DialogResult = botao;
        }

        public static IEnumerable<Control> Todos(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(f => new[] { f }.Concat(Todos(f)));
        }

        private static string Texto(Form janela)
        {
            return string.Join("\n", Todos(janela).Where(c => !(c is ButtonBase) && !string.IsNullOrEmpty(c.Text)).Select(c => c.Text));
        }

        /// <summary>A key typed on a control, as its KeyPress handlers see it; true when a handler refused it.</summary>
        public static bool Tecla(Control controle, char tecla)
        {
            var e = new KeyPressEventArgs(tecla);
            Chamar(controle, typeof(Control), "OnKeyPress", e);
            return e.Handled;
        }

        /// <summary>A timer's tick, as its Tick handlers see it.</summary>
        public static void Tique(System.Windows.Forms.Timer relogio)
        {
            Chamar(relogio, typeof(System.Windows.Forms.Timer), "OnTick", EventArgs.Empty);
        }

        /// <summary>A method of the program that is not public, called as its own callers do (its exception as it throws it).</summary>
        public static object Chamar(object dono, Type tipo, string metodo, params object[] argumentos)
        {
            try
            {
                return tipo.GetMethod(metodo, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).Invoke(dono, argumentos);
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }
    }

    /// <summary>The PDV's tests share its static state (Geral, _Terminal, the caches, the ECF) and run one at a time.</summary>
    [CollectionDefinition("Pdv", DisableParallelization = true)]
    public class ColecaoPdv { }
}
