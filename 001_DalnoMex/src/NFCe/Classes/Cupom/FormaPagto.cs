using System;
using System.Collections.Generic;
using MaximusHelper.Db;

namespace NFCe.Classes.Cupom
{
    /// <summary>
    /// Forma de pagamento do caixa (CAIXA..FormaPagto, colunas com o sufixo _fp) e, numa venda, o
    /// pagamento feito nela: Valor, Nsu, NroTransacao, NumParc e Gnf são da venda, não do cadastro.
    /// </summary>
    public class FormaPagto
    {
        private const string Select = "SELECT Codigo_fp AS Codigo, Descricao_fp AS Descricao, NroFpECF_fp AS NroEcf, TipoTef_fp AS TipoTef, " +
                                      "CodBand_fp AS CodBand, Prazo_fp AS PrazoPgto, Taxa_fp AS Taxa, Ativa_fp AS IsAtiva, " +
                                      "Parcelamento_fp AS PermiteParcelamento, TipoPagto_fp AS TipoPagto FROM CAIXA..FormaPagto";

        public int Codigo { get; set; }

        public string Descricao { get; set; }

        /// <summary>Código do meio de pagamento na NFC-e (tPag: "01" dinheiro, "03" crédito, "04" débito...).</summary>
        public string NroEcf { get; set; }

        /// <summary>1 quando o pagamento passa pelo TEF (vai como tpIntegra da NFC-e).</summary>
        public int TipoTef { get; set; }

        /// <summary>Bandeira do cartão em CAIXA..BandeiraCart.</summary>
        public int CodBand { get; set; }

        /// <summary>Dias entre as parcelas a receber.</summary>
        public int PrazoPgto { get; set; }

        /// <summary>Taxa da administradora, em %.</summary>
        public double Taxa { get; set; }

        public bool IsAtiva { get; set; }

        public bool PermiteParcelamento { get; set; }

        public string TipoPagto { get; set; }

        public decimal Valor { get; set; }

        public string Nsu { get; set; }

        public long NroTransacao { get; set; }

        public int NumParc { get; set; }

        public string Gnf { get; set; }

        /// <summary>Todas as formas de pagamento, ativas ou não, pelo código.</summary>
        public static List<FormaPagto> Lista()
        {
            return new DbHelper().GetListaObjetos<FormaPagto>(DbHelper.CriarComando(Select + " ORDER BY Codigo_fp"));
        }

        /// <summary>As formas de pagamento do terminal: as dele e as de todos (NroTerminal_fp 0 ou nulo).</summary>
        public static List<FormaPagto> Lista(int numTerminal)
        {
            var cmd = DbHelper.CriarComando(Select + " WHERE COALESCE(NroTerminal_fp, 0) IN (0, @NroTerminal) ORDER BY Codigo_fp")
                              .AddParametro("@NroTerminal", numTerminal);
            return new DbHelper().GetListaObjetos<FormaPagto>(cmd);
        }

        /// <summary>Uma cópia da forma, para a venda mexer nos valores sem mudar a lista de origem.</summary>
        public static FormaPagto Copiar(FormaPagto formaPagto)
        {
            return (FormaPagto)formaPagto.MemberwiseClone();
        }

        /// <summary>
        /// Código da forma de pagamento de um cartão pago pelo SiTef: a forma com o tipo de cartão
        /// (tPag "03"/"04") associada em CAIXA..FormaPagtoBandeiraSitef à bandeira da transação (campo
        /// 132 da linha idTransacao de CAIXA..FormaPagamentoSitef) ou, sem transação ou sem bandeira
        /// nela, à bandeiraPadrao. Zero quando não há.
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
