using SitefLib;
using System.Collections.Generic;
using Xunit;

namespace Tests.Sitef
{
    /// <summary>
    /// Answers the SiTef loop's prompts from a script instead of dialogs (GerenciadorTef.Tela).
    /// </summary>
    public class TelaRoteiro : TelaSitef
    {
        public Queue<string> Respostas = new Queue<string>();
        public List<string> Perguntas = new List<string>();
        public List<string> Mensagens = new List<string>();
        public List<string> Avisos = new List<string>();
        public bool Interrompe;

        public override void Abrir(string titulo) { }
        public override void Fechar() { }
        public override void Mensagem(string texto) { Mensagens.Add(texto); }
        public override bool Interromper() { return Interrompe; }
        public override void Aviso(string texto) { Avisos.Add(texto); }
        public override bool SimNao(string texto) { Perguntas.Add(texto); return Respostas.Dequeue() == "S"; }
        public override string Menu(string titulo, List<KeyValuePair<string, string>> opcoes)
        {
            Perguntas.Add(string.Join(";", opcoes.ConvertAll(o => o.Key + ":" + o.Value)));
            return Respostas.Dequeue();
        }
        public override string Coleta(string texto, int min, int max, bool mascarado)
        {
            Perguntas.Add(texto);
            return Respostas.Dequeue();
        }
    }

    /// <summary>
    /// The tests that drive the CliSiTef stand-in (one process-wide state) run one at a time.
    /// </summary>
    [CollectionDefinition("SiTef", DisableParallelization = true)]
    public class ColecaoSiTef { }
}
