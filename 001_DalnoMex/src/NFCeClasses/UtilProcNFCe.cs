/*
 * Handles the follow-up work on an NFC-e after a SEFAZ reply. It can query a protocol by access
 * key, and for specific rejection statuses it repairs the document both in memory and in the
 * database. Each handler edits the shared NFCeBase header and item lists, and most rebuild
 * ChaveNFe through NFCeCab.MontarChaveNFCe. Two handlers call ConsultaProtocoloNFCe, which can
 * itself overwrite the header's key and emission type. Progress text goes to the optional
 * FrmProcess, and every write to it is skipped when it is null. GravarLogErros is static and
 * inserts one log row without needing an instance.
 */
using Soldaren.Comp.Classes.Config;
using DalnoMex.Forms;
using DalnoMex.Gerenciadores;
using MaximusHelper.Db;
using NFCe.Classes.NFE;
using NFCe.Classes.NFE.Funcoes;
using NFeLib.NFE.BaseNF.Servicos.ConsSitNFe;
using NFeLib.NFE.Processos;
using NFeLib.NFE.Utils;
using NFeLib.NFE.WebServices;
using System;
using System.Text;
using System.Windows.Forms;

namespace DalnoMex.NFCeClasses
{
    public class UtilProcNFCe
    {
        /// <summary>
        /// Optional progress window; every method checks for null before appending to txtMsg.
        /// </summary>
        private FrmProcess _frmProc;
        private NFCeBase _nfceBase;
        /// <summary>
        /// Rebuilt on every protocol query, so its timeout always reflects NFCeConfig.TimeoutWS at
        /// the time of that call.
        /// </summary>
        private ConfigWsUrls _configServWebAut = null;
        private ProcWsNFCe _wsProcNFCe;

        public UtilProcNFCe(NFCeBase nfceBase, FrmProcess frmProc)
        {
            _nfceBase = nfceBase;
            _frmProc = frmProc;
            // The web-service client is bound to the store and terminal from _Terminal when the
            // object is built, and it is reused for every query.
            _wsProcNFCe = new ProcWsNFCe(_Terminal.NumLoja, _Terminal.NumTerminal, _Terminal.Nfce);
        }

        /// <summary>
        /// Never throws to the caller. Transport markers, deserialization problems and exceptions
        /// all end up as text in GetErros of the returned object, so callers test GetErros.Length
        /// before reading RetornoSefaz.
        /// </summary>
        public NFeConsultaProtocolo ConsultaProtocoloNFCe(string chaveNFCe)
        {
            if (_frmProc != null)
            {
                _frmProc.txtMsg.Text = _frmProc.txtMsg.Text + Environment.NewLine + "PROCESSO CONSULTA PROTOCOLO SEFAZ...";
            }

            _configServWebAut = ConfigWsUrls.ConfigServico("1",
                                                            _nfceBase.Emitente.UF,
                                                            NFCeConfig.TipoAmbiente,
                                                            "65",
                                                            TipoServico.fAutorizacao);
            _configServWebAut.TimeoutWS = NFCeConfig.TimeoutWS;

            NFeConsultaProtocolo retornoSefaz = new NFeConsultaProtocolo(chaveNFCe);

            try
            {
                string retorno = _wsProcNFCe.NFCeConsultaProtocolo(_configServWebAut, chaveNFCe, NFCeConfig.SenhaCertificado, _Terminal.NumLoja, _Terminal.NumTerminal);
                // The client reports its own failures as returned text rather than throwing, so a
                // reply containing this marker is passed back verbatim as the error.
                if (!retorno.Contains("ERRO Exceção"))
                {
                    retornoSefaz = retorno.DeserializeXml<NFeConsultaProtocolo>();

                    // Checked in order: errors carried by the deserialized reply, then a missing
                    // SEFAZ return, and only then the 562/613 statuses that embed a different key
                    // in xMotivo.
                    if (retornoSefaz.GetErros.Length > 0)
                    {
                        retornoSefaz.GetErros += "Erro na Aplicação Comunique o erro ao Suporte Técnico.";
                    }
                    else if (retornoSefaz.RetornoSefaz == null)
                    {
                        retornoSefaz.GetErros += "Problemas Comunicação com Sefaz!!! Tente mais Tarde.";
                    }
                    else if (retornoSefaz.RetornoSefaz.cStat == 562 || retornoSefaz.RetornoSefaz.cStat == 613)
                    {
                        string xMotivo = retornoSefaz.RetornoSefaz.xMotivo;
                        // The reported key is taken from the tail of xMotivo starting at the first
                        // '['. If there is no '[', IndexOf gives -1, Substring throws, and the
                        // catch below turns the message into GetErros.
                        int posIni = xMotivo.IndexOf("[");
                        int tamString = xMotivo.Length - posIni;
                        string ChaveCodNumero = xMotivo.Substring(posIni, tamString).ValuesNumeric();
                        // In the 44-digit access key, index 34 is the emission-type digit. Digits
                        // 0 to 33 precede it and the eight cNF digits follow it.
                        string tipoEmissao = ChaveCodNumero.Substring(34, 1);

                        _nfceBase.NFCeCab.ChaveNFe = ChaveCodNumero; 
                        _nfceBase.NFCeCab.TipoEmissao = tipoEmissao;

                        // Retries the query with the reported key once the header has taken on the
                        // reported key and emission type, so the second answer reflects those
                        // values.
                        if (ChaveCodNumero != chaveNFCe)
                        {
                            // Recursion stops as soon as a reply reports the same key that was
                            // queried.
                            retornoSefaz = ConsultaProtocoloNFCe(ChaveCodNumero);
                        }
                    }
                }
                else
                {
                    retornoSefaz.GetErros = retorno;
                }
            }
            catch (Exception ex)
            {
                retornoSefaz.GetErros = ex.Message;
            }

            return retornoSefaz;
        }

        public void ProcessaStatus778NcmIncorreto(string xMotivo)
        {
            if (_frmProc != null)
            {
                _frmProc.txtMsg.Text = _frmProc.txtMsg.Text + Environment.NewLine + new string('═', 88);
                _frmProc.txtMsg.Text = _frmProc.txtMsg.Text + Environment.NewLine + "Problemas NCM - Reenviando NFC-e...";
                _frmProc.Refresh();
            }

            // The item number is the numeric content of xMotivo from "nItem" onward. A reason
            // without "nItem" makes Substring throw, and that exception is not caught here.
            int posIni = xMotivo.IndexOf("nItem");
            int tamString = xMotivo.Length - posIni;
            int nItem = xMotivo.Substring(posIni, tamString).ValuesNumeric().ToInt32();
            // The header's item in memory is updated along with the stored row. If no item has
            // that SeqItem, Find returns null and the assignment throws.
            string ncm = "30049037";

            // Alterar o NCM na tabela NFCeItens
            NFCeItens.UpdateNcmItem(_nfceBase.NFCeCab.CodEmpresa, _nfceBase.NFCeCab.NumLanc, _nfceBase.NFCeCab.NumNF, nItem, ncm, _nfceBase.NFCeCab.SerieNF);
            _nfceBase.NFCeItens.Find(l => l.SeqItem == nItem).CodNCM = ncm;

            // Leaves the header holding a newly built key computed from the header, the emitter
            // and HoraEmissao, ready for the resend announced above.
            _nfceBase.NFCeCab.ChaveNFe = NFCeCab.MontarChaveNFCe(_nfceBase.NFCeCab, _nfceBase.Emitente, _nfceBase.NFCeCab.HoraEmissao.ToDateTime());
        }

        public void ProcessaStatus882GtimInvalido(string xMotivo)
        {
            if (_frmProc != null)
            {
                _frmProc.txtMsg.Text = _frmProc.txtMsg.Text + Environment.NewLine + new string('═', 88);
                _frmProc.txtMsg.Text = _frmProc.txtMsg.Text + Environment.NewLine + "Problemas código GTIN(cEAN) - Reenviando NFC-e...";
                _frmProc.Refresh();
            }

            // Same item extraction as the NCM handler: digits after "nItem" in the rejection
            // reason.
            int posIni = xMotivo.IndexOf("nItem");
            int tamString = xMotivo.Length - posIni;
            int nItem = xMotivo.Substring(posIni, tamString).ValuesNumeric().ToInt32();
            string codBarra = "SEM GTIN";

            // Alterar o código de barras na tabela NFCeItens
            NFCeItens.UpdateCodBarraItem(_nfceBase.NFCeCab.CodEmpresa, _nfceBase.NFCeCab.NumLanc, _nfceBase.NFCeCab.NumNF, nItem, codBarra, _nfceBase.NFCeCab.SerieNF);
            _nfceBase.NFCeItens.Find(l => l.SeqItem == nItem).CodBarra = codBarra;

            _nfceBase.NFCeCab.ChaveNFe = NFCeCab.MontarChaveNFCe(_nfceBase.NFCeCab, _nfceBase.Emitente, _nfceBase.NFCeCab.HoraEmissao.ToDateTime());
        }

        public NFeConsultaProtocolo ProcessaStatus562e613CodNumInfChaveDifCodNum(string xMotivo)
        {
            // The key comes from xMotivo after the first '['. Using the 44-digit key layout, the
            // digits at 25 to 33 are the note number and the digits at 35 to 42 are cNF.
            int posIni = xMotivo.IndexOf("[");
            int tamString = xMotivo.Length - posIni;
            long numLanc = _nfceBase.NFCeCab.NumLanc;
            // Saved before the query, because AtualizarNumeroNFCe needs the old number to locate
            // the stored rows after the header is renumbered.
            string numNF = _nfceBase.NFCeCab.NumNF;
            string ChaveCodNumero = xMotivo.Substring(posIni, tamString).ValuesNumeric();
            string numNFChave = Convert.ToInt64(ChaveCodNumero.Substring(25, 9)).ToString();
            long cNF = Convert.ToInt64(ChaveCodNumero.Substring(35, 8));

            // This query can itself rewrite the header's ChaveNFe and TipoEmissao when SEFAZ
            // answers 562 or 613 again.
            NFeConsultaProtocolo cons = ConsultaProtocoloNFCe(ChaveCodNumero);
            if (cons.GetErros.Length > 0)
            {
                if (_frmProc != null)
                {
                    _frmProc.txtMsg.Text += cons.GetErros;
                }
            }
            else
            {
                // When the reported key is already authorized (100), that number is taken. The
                // sale moves to the next number from ProxNumNF, and the header, items, payments
                // and stored record all get the new number before the key is rebuilt.
                if (cons != null && ((cons.RetornoSefaz != null) && cons.RetornoSefaz.cStat == 100))
                {
                    _nfceBase.NFCeCab.NumLanc = numLanc;
                    // Passing through Convert.ToInt32 stores the number as plain integer text; for
                    // example, "000123" becomes "123".
                    _nfceBase.NFCeCab.NumNF = Convert.ToInt32(NFCeCab.ProxNumNF(_nfceBase.NFCeCab.CodEmpresa)).ToString();
                    _nfceBase.NFCeItens.ForEach(x => x.NumNF = _nfceBase.NFCeCab.NumNF);
                    _nfceBase.NFCeFormaPagto.ForEach(x => x.NumNF = _nfceBase.NFCeCab.NumNF);

                    NFCeCab.AtualizarNumeroNFCe(_nfceBase.NFCeCab.CodEmpresa, _nfceBase.NFCeCab.NumLanc, numNF, _nfceBase.NFCeCab.NumNF);
                    _nfceBase.NFCeCab.ChaveNFe = NFCeCab.MontarChaveNFCe(_nfceBase.NFCeCab, _nfceBase.Emitente, _nfceBase.NFCeCab.HoraEmissao.ToDateTime());
                }
                else if (_frmProc != null)
                {
                    // A null RetornoSefaz gets error text in ConsultaProtocoloNFCe, so this branch
                    // normally has a reply to show.
                    _frmProc.txtMsg.Text += Environment.NewLine + "Chave..............: " + cons.RetornoSefaz.chNFe;
                    _frmProc.txtMsg.Text += Environment.NewLine + "Status.............: " + cons.RetornoSefaz.cStat.ToString();
                    _frmProc.txtMsg.Text += Environment.NewLine + "Motivo.............: " + cons.RetornoSefaz.xMotivo;

                    _frmProc.txtMsg.Text += Environment.NewLine + new string('═', 88);
                    _frmProc.Refresh();
                }
            }

            return cons;
        }

        public NFeConsultaProtocolo ProcessaStatus204e539Duplicidade(int status)
        {
            //204 - Rejeição: Duplicidade de NF-e
            //539 - Duplicidade de NF-e
            string chave = string.Empty;

            // For 204 the header's current key is queried as is. For 539 the key is rebuilt from
            // DataEmissao and stored in the header before the query.
            switch (status)
            {
                case 204:
                    chave = _nfceBase.NFCeCab.ChaveNFe;
                    break;
                case 539:
                    chave = NFCeCab.MontarChaveNFCe(_nfceBase.NFCeCab, _nfceBase.Emitente, _nfceBase.NFCeCab.DataEmissao);
                    _nfceBase.NFCeCab.ChaveNFe = chave;
                    break;
            }

            return ConsultaProtocoloNFCe(chave);
        }

        /// <summary>
        /// Builds one literal INSERT statement; it is not parameterized. Text fields have single
        /// quotes doubled, so "can't" is written as 'can''t'. Numeric fields go in unquoted. Any
        /// exception is caught and discarded, so a logging failure never reaches the caller.
        /// </summary>
        public static void GravarLogErros(NFCeBase nfceBase, string texto, int codErro)
        {
            try
            {
                DataBaseHelper dbHelper = new DataBaseHelper();
                dbHelper.LimparParametros();

                StringBuilder insert = new StringBuilder();
                // Sets the session to day-month-year order so the dd/MM/yyyy date string below is
                // parsed as the intended day.
                insert.Append("SET DATEFORMAT DMY;");
                insert.Append("Insert into CAIXA..NFCeLogErros ");
                insert.Append("(Data,Hora,CodEmpresa,NumLanc,NumNF,Texto,CodErro) ");
                insert.Append("values(");
                insert.AppendFormat(" '{0}',", DateTime.Now.ToString("dd/MM/yyyy"));
                insert.AppendFormat(" '{0}',", DateTime.Now.ToString("HH:mm:ss"));
                insert.AppendFormat(" {0}, ", nfceBase.NFCeCab.CodEmpresa);
                insert.AppendFormat(" {0}, ", nfceBase.NFCeCab.NumLanc);
                insert.AppendFormat(" '{0}',", (nfceBase.NFCeCab.NumNF ?? string.Empty).Replace("'", "''"));
                insert.AppendFormat(" '{0}', ", (texto ?? string.Empty).Replace("'", "''"));
                insert.AppendFormat(" {0} ", codErro);
                insert.Append(")");

                dbHelper.ExecuteNonQuery(insert.ToString());
            }
            catch (Exception ex)
            {
                string erro = ex.Message;
            }
        }
    }
}
