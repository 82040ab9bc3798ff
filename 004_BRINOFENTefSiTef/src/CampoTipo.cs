/*
 * Holds a fixed table that pairs each SiTef returned field type code with the name of the database
 * column that stores its value. Callers look up a column by code or iterate the table.
 */
using System.Collections.Generic;

namespace BRINOFEN.Tef.SiTef
{
    /// <summary>
    /// Column of CAIXA..FormaPagamentoSitef that keeps each SiTef returned field type (one entry
    /// for every type in GerenciadorTef.ListaTipoCampoRetDefault).
    /// </summary>
    public class CampoTipo
    {
        /// <summary>
        /// The type code as text, for example "133". Matches compare strings, so "0133" would not
        /// match "133".
        /// </summary>
        public string Tipo { get; set; }
        /// <summary>
        /// Each column name ends with its type code, for example NsuSitef_Tipo_133 for "133".
        /// </summary>
        public string NomeColunaBanco { get; set; }

        /// <summary>
        /// Builds a new list on every call, so a caller can change its copy without affecting later
        /// calls.
        /// </summary>
        public static List<CampoTipo> CampoTipos()
        {
            // The 27 codes are unique, but they are not sorted by number. The CD_-prefixed codes
            // 106 to 4153 come after 4029, so code must not rely on the order for lookup.
            return new List<CampoTipo>()
            {
                new CampoTipo(){ Tipo = "100", NomeColunaBanco = "ModPagamento_Tipo_100" },
                new CampoTipo(){ Tipo = "105", NomeColunaBanco = "DataHora_Tipo_105" },
                new CampoTipo(){ Tipo = "121", NomeColunaBanco = "PriViaComprovante_Tipo_121" },
                new CampoTipo(){ Tipo = "122", NomeColunaBanco = "SegViaComprovante_Tipo_122" },
                new CampoTipo(){ Tipo = "130", NomeColunaBanco = "Troco_Tipo_130" },
                new CampoTipo(){ Tipo = "131", NomeColunaBanco = "InstituicaoProcessadora_Tipo_131" },
                new CampoTipo(){ Tipo = "132", NomeColunaBanco = "BandeiraCartao_Tipo_132" },
                new CampoTipo(){ Tipo = "133", NomeColunaBanco = "NsuSitef_Tipo_133" },
                new CampoTipo(){ Tipo = "134", NomeColunaBanco = "NsuHostAutorizador_Tipo_134" },
                new CampoTipo(){ Tipo = "135", NomeColunaBanco = "CodigoAutorizacaoTransCredito_Tipo_135" },
                new CampoTipo(){ Tipo = "136", NomeColunaBanco = "BinCartao_Tipo_136" },
                new CampoTipo(){ Tipo = "505", NomeColunaBanco = "NumeroParcelas_Tipo_505" },
                new CampoTipo(){ Tipo = "1321", NomeColunaBanco = "NsuHostAutorizadorCancelamento_Tipo_1321" },
                new CampoTipo(){ Tipo = "2090", NomeColunaBanco = "CartaoLido_Tipo_2090" },
                new CampoTipo(){ Tipo = "4029", NomeColunaBanco = "ValorDesconto_Tipo_4029" },
                new CampoTipo(){ Tipo = "106", NomeColunaBanco = "CD_Id_106" },
                new CampoTipo(){ Tipo = "107", NomeColunaBanco = "CD_Nome_107" },
                new CampoTipo(){ Tipo = "108", NomeColunaBanco = "CD_BandeiraCartao_108" },
                new CampoTipo(){ Tipo = "502", NomeColunaBanco = "CD_CPFCliente_502" },
                new CampoTipo(){ Tipo = "503", NomeColunaBanco = "CD_CNPJCliente_503" },
                new CampoTipo(){ Tipo = "522", NomeColunaBanco = "CD_TelefoneCliente_522" },
                new CampoTipo(){ Tipo = "545", NomeColunaBanco = "CD_TipoProduto_545" },
                new CampoTipo(){ Tipo = "546", NomeColunaBanco = "CD_TipoProdutoVoucher_546" },
                new CampoTipo(){ Tipo = "584", NomeColunaBanco = "CD_QRCodeEstabelecimento_584" },
                new CampoTipo(){ Tipo = "585", NomeColunaBanco = "CD_TokenAplicacaoCliente_585" },
                new CampoTipo(){ Tipo = "624", NomeColunaBanco = "CD_CodigoBarraAplicacaoCliente_624" },
                new CampoTipo(){ Tipo = "4153", NomeColunaBanco = "CD_PSP_4153" }
            };
        }
    }
}
