using Soldaren.Comp.Classes.Geral;
using NFCe.Classes.NFE;
using System.Collections.Generic;

namespace DalnoMex.NFCeClasses
{
    /// <summary>
    /// Everything needed to issue one consumer electronic invoice: the configuration, issuer,
    /// recipient, header, items and payments. Erros collects the error text, and ComprovanteSiTef
    /// keeps the card receipt text. CpfPessoa holds a CPF typed in by hand, which is kept apart
    /// from Destinatario. The two lists are not created here and stay null until they are set.
    /// </summary>
    public class NFCeBase
    {
        /// <summary>
        /// Configuração da NF
        /// </summary>
        public NFCeConfig Config { get; set; }
        /// <summary>
        /// Dados formado do emitente da NF
        /// </summary>
        public EmpresaNf Emitente { get; set; }
        /// <summary>
        /// Dados formador do destinatário com o cliente
        /// </summary>
        public Pessoa Destinatario { get; set; }
        /// <summary>
        /// Dados formador do cabeçalho da NFe
        /// </summary>
        public NFCeCab NFCeCab { get; set; }
        /// <summary>
        /// Dados formador dos itens vendidos da NFe
        /// </summary>
        public List<NFCeItens> NFCeItens { get; set; }
        /// <summary>
        /// Dados formador das formas de pagamento da NFe
        /// </summary>
        public List<NFCeFormaPagto> NFCeFormaPagto { get; set; }
        /// <summary>
        /// Campo com o CPF informado manualmente
        /// </summary>
        public string CpfPessoa { get; set; }
        /// <summary>
        /// Texto para informar caso exista algum erro
        /// </summary>
        public string Erros { get; set; }
        /// <summary>
        /// Comprovante gerado pelo SiTef
        /// </summary>
        public string ComprovanteSiTef { get; set; }
    }
}
