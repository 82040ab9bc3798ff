using System;
using System.Collections.Generic;
using MaximusHelper.Db;

namespace NFCe.Classes.Cupom
{
    /// <summary>
    /// Payment method of the till (CAIXA..FormaPagto, columns with the _fp suffix) and, in a sale, the
    /// payment made in it: Valor, Nsu, NroTransacao, NumParc and Gnf belong to the sale, not to the register.
    /// </summary>
    public class FormaPagto
    {
        private const string Select = "SELECT Codigo_fp AS Codigo, Descricao_fp AS Descricao, NroFpECF_fp AS NroEcf, TipoTef_fp AS TipoTef, " +
                                      "CodBand_fp AS CodBand, Prazo_fp AS PrazoPgto, Taxa_fp AS Taxa, Ativa_fp AS IsAtiva, " +
                                      "Parcelamento_fp AS PermiteParcelamento, TipoPagto_fp AS TipoPagto FROM CAIXA..FormaPagto";

        public int Codigo { get; set; }

        public string Descricao { get; set; }

        /// <summary>Code of the payment type in the NFC-e (tPag: "01" cash, "03" credit, "04" debit...).</summary>
        public string NroEcf { get; set; }

        /// <summary>1 when the payment goes through TEF (goes as the NFC-e's tpIntegra).</summary>
        public int TipoTef { get; set; }

        /// <summary>Card brand in CAIXA..BandeiraCart.</summary>
        public int CodBand { get; set; }

        /// <summary>Days between the instalments to be received.</summary>
        public int PrazoPgto { get; set; }

        /// <summary>Fee of the card administrator, in %.</summary>
        public double Taxa { get; set; }

        public bool IsAtiva { get; set; }

        public bool PermiteParcelamento { get; set; }

        public string TipoPagto { get; set; }

        public decimal Valor { get; set; }

        public string Nsu { get; set; }

        public long NroTransacao { get; set; }

        public int NumParc { get; set; }

        public string Gnf { get; set; }

        /// <summary>All the payment methods, active or not, by code.</summary>
        public static List<FormaPagto> Lista()
        {
            return new DbHelper().GetListaObjetos<FormaPagto>(DbHelper.CriarComando(Select + " ORDER BY Codigo_fp"));
        }

        /// <summary>The payment methods of the terminal: its own and those of all (NroTerminal_fp 0 or null).</summary>
        public static List<FormaPagto> Lista(int numTerminal)
        {
            var cmd = DbHelper.CriarComando(Select + " WHERE COALESCE(NroTerminal_fp, 0) IN (0, @NroTerminal) ORDER BY Codigo_fp")
                              .AddParametro("@NroTerminal", numTerminal);
            return new DbHelper().GetListaObjetos<FormaPagto>(cmd);
        }

        /// <summary>A copy of the method, so the sale can change the values without changing the source list.</summary>
        public static FormaPagto Copiar(FormaPagto formaPagto)
        {
            return (FormaPagto)formaPagto.MemberwiseClone();
        }

        /// <summary>
        /// Code of the payment method of a card paid through SiTef: the method with the card type
        /// (tPag "03"/"04") associated in CAIXA..FormaPagtoBandeiraSitef with the transaction's brand (field
        /// 132 of the idTransacao row of CAIXA..FormaPagamentoSitef) or, with no transaction or no brand
        /// in it, with bandeiraPadrao. Zero when there is none.
        /// </summary>
        public static int GetCodigoFormPag(string idTransacao, string tipoCartao, string bandeiraPadrao)
        {
            var db = new DbHelper();
            var bandeira = bandeiraPadrao;
            if (!string.IsNullOrEmpty(idTransacao))
            {
                var cmdBandeira = DbHelper.CriarComando("SELECT BandeiraCartao_Tipo_132 FROM CAIXA..FormaPagamentoSitef WHERE Id = @Id")
                                          .AddParametro("@Id", idTransacao);
                var bandeiraTransacao = Convert.ToString(db.ExecuteScalar(cmdBandeira));
                if (bandeiraTransacao.Trim().Length > 0)
                    bandeira = bandeiraTransacao.Trim();
            }

            var cmd = DbHelper.CriarComando("SELECT TOP 1 fp.Codigo_fp FROM CAIXA..FormaPagto fp " +
                                            "INNER JOIN CAIXA..FormaPagtoBandeiraSitef fb ON fb.CodFormaPagto = fp.Codigo_fp " +
                                            "WHERE fp.NroFpECF_fp = @TipoPagto AND fb.CodBandeira = @CodBandeira ORDER BY fp.Codigo_fp")
                              .AddParametro("@TipoPagto", tipoCartao.PadLeft(2, '0'))
                              .AddParametro("@CodBandeira", bandeira);
            return db.ExecuteScalar(cmd).ToInt32();
        }
    }
}
