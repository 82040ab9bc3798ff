/*
 * Voids a range of NFC-e numbers through the Sefaz inutilization service and records the returned
 * protocol on each number in the given list. Enviar stores the list, GerarDadosInut builds the
 * request from it into a field, and the request is serialized and then, inside the Shown handler
 * of a modal progress form, validated, signed, sent and parsed. Only status 102 counts as success:
 * the receipt time, protocol and returned XML are copied onto every list entry, the entries are
 * persisted in one Gerenciador.ExecuteBlockCommand call, and ProcessoConcluido becomes true. The
 * call order matters, because GerarDadosInut reads the list field and writes the request field
 * that Enviar serializes next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Soldaren.Comp.Classes.AcessoDados;
using Soldaren.Comp.Classes.Config;
using DalnoMex.Forms;
using DalnoMex.Gerenciadores;
using NFCe.Classes.Config;
using NFCe.Classes.NFE;
using NFeLib.NFE.BaseNF.Servicos.Inutilizacao;
using NFCe.Classes.NFE.Funcoes;
using NFeLib.NFE.Processos;
using NFeLib.NFE.WebServices;

namespace DalnoMex.NFCeClasses
{
    public class ProcInutNFCe
    {
        /// <summary>
        /// Reset to false at the start of Enviar and set true only on the success path, so callers
        /// read it after Enviar returns.
        /// </summary>
        public bool ProcessoConcluido { get; set; }
        private FrmProcess frmProc = null;
        /// <summary>
        /// Filled by GerarDadosInut and read right after it by the serializer.
        /// </summary>
        private inutNFe _envInutNFe = null;
        /// <summary>
        /// Shared by GerarDadosInut and the Shown handler; its first entry supplies the year,
        /// series and justification.
        /// </summary>
        private List<NFCeInutNF> _lstNfceInutNf = null;
        //Envio da Inutilização
        public void Enviar(List<NFCeInutNF> lstNfceInutNf)
        {
            ProcessoConcluido = false;
            // Must run first, since NFCeConfig.TipoAmbiente and NFCeConfig.SenhaCertificado are
            // read later.
            NFCeConfig.Config(_Terminal.NumTerminal);
            ConfigWsUrls configServWeb = ConfigWsUrls.ConfigServico("1", Parametros.EmpresaAtual.UF, NFCeConfig.TipoAmbiente, "65", NFeLib.NFE.Utils.TipoServico.Inutilizacao);
            // Has to be set before GerarDadosInut; an empty list makes the [0] index there throw
            // ArgumentOutOfRangeException before any form is shown.
            _lstNfceInutNf = lstNfceInutNf;
            GerarDadosInut(configServWeb);
            XmlDocument xmlSemAssinar = FuncoesNFe.Serializar(_envInutNFe);
            XmlElement xmlAssDig = null;
            frmProc = new FrmProcess { Text = "Inutilização NFC-e" };
            frmProc.lblTituloFrm.Text = "Processo Envio Sefaz";
            // Runs on the UI thread when the dialog appears, so the network calls block the
            // window; Refresh repaints the log between steps.
            frmProc.Shown += ((args, events) =>
            {
                frmProc.txtMsg.Text = "VALIDANDO/ASSINANDO INUTILIZAÇÃO NFC-e";
                frmProc.Refresh();
                
                XmlDocument xmlAssinadoValidado = _NFCE.enviarDadosSefaz._wsProcNFCe.ValidarShemaAssinarXml(xmlSemAssinar, out xmlAssDig, 3, out string msg, _Terminal.NumLoja, _Terminal.NumTerminal);
                // A non-empty msg means validation or signing failed: the request is not sent and
                // ProcessoConcluido stays false.
                if (msg.Length > 0)
                {
                    frmProc.txtMsg.Text += Environment.NewLine + msg;
                    frmProc.btnSair.Enabled = true;
                    frmProc.Refresh();
                    return;
                }
                frmProc.txtMsg.Text += Environment.NewLine + "ARQUIVO VALIDADO/ASSINADO COM SUCESSO!!!";
                frmProc.txtMsg.Text += Environment.NewLine + new string('═', 88);
                frmProc.txtMsg.Text += Environment.NewLine + "PROCESSO ENVIO SEFAZ...";
                frmProc.Refresh();
                string retorno = _NFCE.enviarDadosSefaz._wsProcNFCe.NFCeInutilizacaoNumNF(configServWeb, xmlAssinadoValidado, NFCeConfig.SenhaCertificado, _Terminal.NumLoja, _Terminal.NumTerminal);
                // A reply containing "ERRO Exceção" is shown raw rather than parsed.
                if (!retorno.Contains("ERRO Exceção"))
                {
                    var nfceProcInutilizacao = FuncoesNFe.DeserializeXml<NFeInutilizacao>(retorno);
                    if (nfceProcInutilizacao.GetErros.Length > 0)
                    {
                        frmProc.txtMsg.Text += Environment.NewLine + new string('═', 88);
                        frmProc.txtMsg.Text += Environment.NewLine + "Erro na Aplicação Comunique o erro com o Suporte Técnico.";
                        frmProc.txtMsg.Text += Environment.NewLine + nfceProcInutilizacao.GetErros;
                        frmProc.Refresh();
                    }
                    else if (nfceProcInutilizacao.RetornoSefaz != null)
                    {
                        NFeLib.NFE.BaseNF.Servicos.Inutilizacao.retInutNFe retSefaz = nfceProcInutilizacao.RetornoSefaz;
                        // Only status 102 is handled as success; other statuses are only displayed
                        // and nothing is saved.
                        if (retSefaz.infInut.cStat == 102)
                        {
                            frmProc.btnSair.Enabled = true;
                            frmProc.Refresh();
                            frmProc.txtMsg.Text += Environment.NewLine + "Status....: " + retSefaz.infInut.cStat.ToString();
                            frmProc.txtMsg.Text += Environment.NewLine + "Motivo....: " + retSefaz.infInut.xMotivo;
                            frmProc.txtMsg.Text += Environment.NewLine + "dhRecbto..: " + retSefaz.infInut.dhRecbto;
                            frmProc.txtMsg.Text += Environment.NewLine + "nProt.....: " + retSefaz.infInut.nProt;
                            frmProc.Refresh();
                            // Every entry gets the same receipt time, protocol and full reply XML,
                            // because one request covers the whole range.
                            _lstNfceInutNf.ForEach(inutNfce =>
                            {
                                inutNfce.DataAut = retSefaz.infInut.dhRecbto;
                                inutNfce.InfProtAut = nfceProcInutilizacao.XmlRetornoSefaz.OuterXml;
                                inutNfce.NumProtAut = retSefaz.infInut.nProt;
                            });
                            // Writes all updated entries in one call; ProcessoConcluido is set
                            // only after it returns.
                            Gerenciador.ExecuteBlockCommand(_lstNfceInutNf);
                            ProcessoConcluido = true;
                            // Keeps the result visible for one second before Close ends
                            // ShowDialog.
                            Thread.Sleep(1000);
                            frmProc.Close();
                        }
                        else
                        {
                            frmProc.btnSair.Enabled = true;
                            frmProc.Refresh();
                            frmProc.txtMsg.Text += Environment.NewLine + "Status....: " + retSefaz.infInut.cStat.ToString();
                            frmProc.txtMsg.Text += Environment.NewLine + "Motivo....: " + retSefaz.infInut.xMotivo;
                        }
                    }
                    else
                    {
                        frmProc.txtMsg.Text += Environment.NewLine + new string('═', 84);
                        frmProc.txtMsg.Text += Environment.NewLine + "Problemas Comunicação com Sefaz!!! Tente mais Tarde.";
                        frmProc.txtMsg.Text += Environment.NewLine + nfceProcInutilizacao.GetErros;
                        frmProc.Refresh();
                    }

                }
                else
                {
                    frmProc.txtMsg.Text += Environment.NewLine + new string('═', 88);
                    frmProc.txtMsg.Text += Environment.NewLine + "Erro na Aplicação Comunique o erro com o Suporte Técnico.";
                    frmProc.txtMsg.Text += Environment.NewLine + retorno;
                    frmProc.Refresh();
                }
                // Reached by every branch except the early return, so the user can always leave
                // the form.
                frmProc.btnSair.Enabled = true;
                frmProc.Refresh();
            });
            // Blocks until the form closes; afterwards ProcessoConcluido tells the caller whether
            // the range was voided.
            int resultado = (int)frmProc.ShowDialog();
        }
        /// <summary>
        /// Builds the inutilization request from _lstNfceInutNf. The Id is "ID" followed by the UF
        /// code, the two-digit year of the first entry's DataLanc, the company CNPJ, model "65",
        /// the series padded to three digits, then the lowest and highest numbers padded to nine
        /// digits each.
        /// </summary>
        private void GerarDadosInut(NFeLib.NFE.WebServices.ConfigWsUrls configServWeb)
        {
            StringBuilder idInut = new StringBuilder();
            idInut.Append("ID");
            idInut.Append(configServWeb.CodigoUf);
            idInut.Append(_lstNfceInutNf[0].DataLanc.ToString("yy"));
            idInut.Append(Parametros.EmpresaAtual.Cnpj);
            idInut.Append("65");
            // A series that converts to 1 gives "001" in the Id, while the serie field below keeps
            // the raw SerieNF text.
            idInut.Append(_lstNfceInutNf[0].SerieNF.ToInt32().ToString("000"));
            // Min and Max compare converted numbers, not strings, so entries 15, 16 and 20 give a
            // range from "000000015" to "000000020", which also covers 17 to 19 even though they
            // are not in the list.
            idInut.Append(_lstNfceInutNf.Min(x => x.NumNF.ToInt64()).ToString("000000000"));
            idInut.Append(_lstNfceInutNf.Max(x => x.NumNF.ToInt64()).ToString("000000000"));

            inutNFe envInut = new inutNFe();
            envInut.versao = configServWeb.Versao;
            infInutEnv infInutEnv = new infInutEnv();
            infInutEnv.Id = idInut.ToString();
            infInutEnv.tpAmb = configServWeb.TipoAmbiente;
            infInutEnv.xServ = "INUTILIZAR";
            infInutEnv.cUF = configServWeb.CodigoUf;
            // The year, series and justification come from the first entry only, so the list is
            // expected to share them.
            infInutEnv.ano = _lstNfceInutNf[0].DataLanc.ToString("yy");
            infInutEnv.CNPJ = Parametros.EmpresaAtual.Cnpj;
            infInutEnv.mod = "65";
            infInutEnv.serie = _lstNfceInutNf[0].SerieNF;
            // The start and end numbers are sent unpadded, for example "15" and "20".
            infInutEnv.nNFIni = _lstNfceInutNf.Min(x => x.NumNF.ToInt64()).ToString();
            infInutEnv.nNFFin = _lstNfceInutNf.Max(x => x.NumNF.ToInt64()).ToString();
            infInutEnv.xJust = _lstNfceInutNf[0].Justificativa;
            envInut.infInut = infInutEnv;
            // Stored in the field so Enviar can serialize it next.
            _envInutNFe = envInut;
        }
    }
}
