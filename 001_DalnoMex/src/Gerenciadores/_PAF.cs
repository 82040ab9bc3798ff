/*
 * Builds a Sintegra 60M record from the counters of the fiscal printer held in UDataEcf.ACBrECF.
 * It then reads the Z-reduction data and builds a list of 60A records linked to the 60M through
 * Id60M: one per ICMS rate, one per ISSQN rate and five fixed totals. All values come from that
 * shared printer object. Any exception is shown in a message box and is not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Soldaren.Comp;
using Soldaren.FrontLoja.Classes;
using MaximusHelper.Db;
using SelroVia;
using mx = SelroVia._ClassesUtil;

namespace DalnoMex.Gerenciadores
{
    public static class _PAF
    {
        public static void GeraTabelaProdutos() { }

        public static void GeraArquivoEstoque() { }

        /// <summary>
        /// Coloca o registro 60M e 60A.
        /// </summary>
        public static void Grava60M60A(int IdImpressora) {
            try
            {
                // COOFinal and CRZ are the printer's current counters plus one, so a printer
                // reporting COO 120 and CRZ 15 gives COOFinal 121 and CRZ 16. COOInicial and CRO
                // are taken as read. All of these are read before DadosReducaoZ is called.
                Sintegra60MVO Req60M = new Sintegra60MVO
                    {
                        DataEmissao = UDataEcf.ACBrECF.DataHora,
                        SerieImpressora = Geral.NumSerieECF,
                        NumeroEquipamento = Convert.ToInt32(UDataEcf.ACBrECF.NumECF),
                        ModeloDocumentoFiscal = "CF",
                        COOInicial = Convert.ToInt32(UDataEcf.ACBrECF.NumCOOInicial),
                        COOFinal = Convert.ToInt32(UDataEcf.ACBrECF.NumCOO) + 1,
                        CRZ = Convert.ToInt32(UDataEcf.ACBrECF.NumCRZ) + 1,
                        CRO = Convert.ToInt32(UDataEcf.ACBrECF.NumCRO),
                        VendaBruta = UDataEcf.ACBrECF.VendaBruta,
                        GrandeTotal = UDataEcf.ACBrECF.GrandeTotal
                    };
                var Lista60A = new List<Sintegra60AVO>();

                // Fills DadosReducaoZClass, which the ICMS, ISSQN and fixed totals below are read
                // from, so this call has to come before them.
                UDataEcf.ACBrECF.DadosReducaoZ();
                
                for (int i = 0; i <= UDataEcf.ACBrECF.DadosReducaoZClass.ICMS.Length - 1; i++)
                {
                    var Req60A = new Sintegra60AVO
                    {
                        Id60M = Req60M.Id,
                        SituacaoTributaria = UDataEcf.ACBrECF.DadosReducaoZClass.ICMS[i].ValorAliquota.ToString().Replace(",", ""),
                        Valor = UDataEcf.ACBrECF.DadosReducaoZClass.ICMS[i].Total
                    };
                    Lista60A.Add(Req60A);
                }

                for (int i = 0; i <= UDataEcf.ACBrECF.DadosReducaoZClass.ISSQN.Length - 1; i++)
                {
                    var Req60A = new Sintegra60AVO
                    {
                        Id60M = Req60M.Id,
                        SituacaoTributaria = UDataEcf.ACBrECF.DadosReducaoZClass.ISSQN[i].ValorAliquota.ToString().Replace(",", ""),
                        Valor = UDataEcf.ACBrECF.DadosReducaoZClass.ISSQN[i].Total
                    };
                    Lista60A.Add(Req60A);
                }
                // After the per-rate records, five records with the fixed situations F, I, N, DESC
                // and CANC are added every time the code reaches this point. They carry the
                // substitution, exempt, non-taxed, discount and cancellation totals.
                var Req60A1 = new Sintegra60AVO
                {
                    Id60M = Req60M.Id,
                    SituacaoTributaria = "F",
                    Valor = UDataEcf.ACBrECF.DadosReducaoZClass.SubstituicaoTributariaICMS
                };
                Lista60A.Add(Req60A1);
                var Req60A2 = new Sintegra60AVO
                {
                    Id60M = Req60M.Id,
                    SituacaoTributaria = "I",
                    Valor = UDataEcf.ACBrECF.DadosReducaoZClass.IsentoICMS
                };
                Lista60A.Add(Req60A2);
                var Req60A3 = new Sintegra60AVO
                {
                    Id60M = Req60M.Id,
                    SituacaoTributaria = "N",
                    Valor = UDataEcf.ACBrECF.DadosReducaoZClass.NaoTributadoICMS
                };
                Lista60A.Add(Req60A3);
                var Req60A4 = new Sintegra60AVO
                {
                    Id60M = Req60M.Id,
                    SituacaoTributaria = "DESC",
                    Valor = UDataEcf.ACBrECF.DadosReducaoZClass.DescontoICMS
                };
                Lista60A.Add(Req60A4);
                var Req60A5 = new Sintegra60AVO
                {
                    Id60M = Req60M.Id,
                    SituacaoTributaria = "CANC",
                    Valor = UDataEcf.ACBrECF.DadosReducaoZClass.CancelamentoICMS
                };
                Lista60A.Add(Req60A5);
            }
            catch (Exception ex)
            {
                // An error from the printer or from a conversion leaves the records partly built.
                // The user sees the message, but the caller gets no signal.
                mx.Mbox.Show(ex.Message);
            }
        }

        public static void ParametrodeConfiguracao(){
            try{
            }
            catch (Exception){
            }
        }
    }
}
