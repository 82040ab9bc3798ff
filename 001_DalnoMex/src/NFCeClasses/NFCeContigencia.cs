/*
 * Retries sending NFC-e notes that were recorded in contingency. ThreadProcessar stores the
 * company and terminal in static fields and starts one background thread running Processar. While
 * ProcessoAtivo is true, that thread loads the company's contingency notes every three minutes and
 * passes each one to EnviarNFCeCabContigencia. That method rebuilds the note from the database,
 * validates and signs its XML, and sends it to the SEFAZ authorization service. EnviarSefaz then
 * chooses a path by cStat: store the protocol, query the protocol for a duplicate, replace an
 * item's NCM, or log the failure. Every failure ends up as a row written by GravarLogErros.
 */
using MaximusHelper.Db;
using WebServices = NFeLib.NFE.WebServices;
using Processos = NFeLib.NFE.Processos;
using NFeLib.NFE.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml;
using DaData = Soldaren.Comp.Classes.AcessoDados.DAL;
using ExtSoldaren = Soldaren.Comp.Classes.Config.Extension;


namespace DalnoMex.NFCeClasses
{
    public class NFCeContigencia
    {
        /// <summary>
        /// Receives the signature element through the out parameter of ValidarShemaAssinarXml. It
        /// is one static field, overwritten on every call.
        /// </summary>
        static XmlElement xmlAssDig;

        public static int CodEmpresa { get; set; }

        /// <summary>
        /// Loop condition of Processar. If it is false when the thread starts, the thread exits at
        /// once. If it is cleared later, the loop ends after its current sleep.
        /// </summary>
        public static bool ProcessoAtivo { get; set; }

        /// <summary>
        /// Does nothing when the terminal's RoboContingencia flag is set. The company and terminal
        /// are stored before the alive check, so a thread that is still running picks up the new
        /// values on its next pass instead of being replaced.
        /// </summary>
        public static void ThreadProcessar(int codEmpresa, int idTerminal)
        {
            if (Gerenciadores._Terminal.RoboContingencia)
                return;

            // These statics are the only source of company and terminal for Processar and every
            // send, query and count made below.
            _codEmpresa = codEmpresa;
            _idTerminal = idTerminal;

            try
            {
                if (threadProcessar == null)
                {
                    // A background thread does not keep the process alive on exit.
                    threadProcessar = new Thread(Processar)
                    {
                        IsBackground = true
                    };
                    threadProcessar.Start(); ;
                }
                else
                {
                    // Only one worker runs at a time; a live thread is left as it is.
                    if (threadProcessar.IsAlive)
                        return;

                    // Reached only when the previous thread has ended. Any exception from Abort is
                    // ignored, and a fresh thread takes its place.
                    try
                    {
                        threadProcessar.Abort();
                    }
                    catch
                    {
                    }

                    threadProcessar = new Thread(Processar)
                    {
                        IsBackground = true
                    };
                    threadProcessar.Start(); ;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The single worker thread. It is null until the first call to ThreadProcessar.
        /// </summary>
        static Thread threadProcessar;
        static int _codEmpresa;
        static int _idTerminal;

        /// <summary>
        /// If loading the list or sending a note throws, the rest of that pass is abandoned, but
        /// the loop carries on after the sleep.
        /// </summary>
        static void Processar()
        {
            while (ProcessoAtivo)
            {
                try
                {

                    List<NFCeCab> listNfceCab = NFCeCab.NotasContigencia(_codEmpresa);

                    foreach (NFCeCab item in listNfceCab)
                        EnviarNFCeCabContigencia(item);

                }
                catch
                {
                }

                // The sleep also follows a failed pass, so each note is retried at most once per
                // three minutes.
                Thread.Sleep(TimeSpan.FromMinutes(3));
            }
        }

        /// <summary>
        ///     Método para tentar enviar as NFCe Gravada em contigência.
        /// </summary>
        public static void EnviarNFCeCabContigencia(NFCeCab nfCeCab)
        {
            // Fills NFCeBase from the database. The emitter comes from _codEmpresa. Items and
            // payments are read by company, lanc, number and series of the header.
            NFCeBase nfceBase = new NFCeBase();

            // Runs before NFCeConfig's TipoAmbiente and TimeoutWS are read further down.
            NFCe.Classes.NFE.NFCeConfig.Config(Gerenciadores._Terminal.NumTerminal);

            var empresa = Soldaren.Comp.Classes.Geral.EmpresaNf.GetFindEmpresa(_codEmpresa);
            // Person with code 1, used as the recipient when no person is found for the note's
            // CodPessoa.
            var padrao = Soldaren.Comp.Classes.Geral.Pessoa.Buscar(1);

            try
            {
                nfceBase.Emitente = empresa;
                nfceBase.Destinatario = Soldaren.Comp.Classes.Geral.Pessoa.Buscar(nfCeCab.CodPessoa) ?? padrao;
                nfceBase.CpfPessoa = nfCeCab.CpfPessoa;
                nfceBase.NFCeCab = nfCeCab;
                nfceBase.NFCeItens = NFCeItens.FindVenda(nfCeCab.CodEmpresa, nfCeCab.NumLanc, nfCeCab.NumNF, nfCeCab.SerieNF);
                nfceBase.NFCeFormaPagto = NFCeFormaPagto.FindPagto(nfCeCab.CodEmpresa, nfCeCab.NumLanc, nfCeCab.NumNF, nfCeCab.SerieNF);
                // The access key is rebuilt from the header, the emitter and the emission time
                // before the XML is generated, so the XML carries a key that matches the stored
                // header fields.
                nfceBase.NFCeCab.ChaveNFe = NFCeCab.MontarChaveNFCe(nfceBase.NFCeCab, nfceBase.Emitente, nfceBase.NFCeCab.HoraEmissao.ToDateTime());

                //Aqui configura os serviços que serão utilizados no envio, conforme UF e tipo de ambiente.
                var configServWebAut = WebServices.ConfigWsUrls.ConfigServico("1", nfceBase.Emitente.UF, NFCe.Classes.NFE.NFCeConfig.TipoAmbiente, "65", TipoServico.Autorizacao);
                configServWebAut.TimeoutWS = NFCe.Classes.NFE.NFCeConfig.TimeoutWS;

                // Null means no internet connection or schema/signature errors, both already
                // logged; nothing is sent in that case.
                var xmlRetornoAssinado = ValidarAssinarXml(nfceBase, configServWebAut, _codEmpresa, _idTerminal);

                if (xmlRetornoAssinado != null)
                    EnviarSefaz(xmlRetornoAssinado, configServWebAut, nfceBase);

                // The contingency counter is incremented after every attempt, both here and in the
                // catch, whatever the SEFAZ outcome.
                NFCeCab.AddContagemContigencia(_codEmpresa, nfCeCab.NumLanc);
            }
            catch (Exception e)
            {
                // Only the first 500 characters of the exception message are logged.
                GravarLogErros(nfceBase, $"{Geral.CortarTexto(e.Message, 500)}{Environment.NewLine}");
                NFCeCab.AddContagemContigencia(_codEmpresa, nfCeCab.NumLanc);
            }
        }

        /// <summary>
        ///     Método que recebe a NFCeBase e com ela configura o objeto para validar o schema e assinar o xml.
        /// </summary>
        private static XmlDocument ValidarAssinarXml(NFCeBase nfceBase, WebServices.ConfigWsUrls configServWebAut, int codEmpresa, int idTerminal)
        {
            // The connection check comes first, so the XML is not generated when offline.
            if (!NFCe.Classes.Config.Parametros.IsInternetConnected())
            {
                GravarLogErros(nfceBase, $"Servidor {nfceBase.Emitente.RazaoSocial} está sem conexão com a Internet !!!");
                return null;
            }

            // The NFe is generated for the version of the authorization service configured by the
            // caller.
            var nf = NFCe.Classes.NFE.Funcoes.FuncoesNFe.Serializar(NFeXml.GerarNFe(nfceBase, configServWebAut.Versao), null);

            XmlDocument xmlRetornoAssinado = new ProcWsNFCe(_codEmpresa, _idTerminal, true).ValidarShemaAssinarXml(nf, out xmlAssDig, 1, out string erros, codEmpresa, idTerminal);

            // Any error text at all discards the signed document.
            if (erros.Length == 0)
                return xmlRetornoAssinado;

            //se não conseguiu assinar o xml grava os motivos no log
            GravarLogErros(nfceBase, erros);
            return null;
        }

        /// <summary>
        /// Finds the item number by taking the part of xMotivo from "nItem" to the end and reducing
        /// it with ValuesNumeric. If "nItem" is absent, IndexOf returns -1 and Substring throws,
        /// which the catch absorbs and the note is left unchanged. No resend happens here.
        /// </summary>
        private static void ProcessaStatus778NcmIncorreto(string xMotivo, NFCeBase nfceBase)
        {
            try
            {
                int posicao = xMotivo.IndexOf("nItem");
                int tamanho = xMotivo.Length - posicao;

                int nItem = xMotivo.Substring(posicao, tamanho).ValuesNumeric().ToInt32();

                // Fixed NCM code written to the rejected item.
                string CodNcm = "30049037";

                // The database row is updated before the in-memory item. If Find returns no item,
                // the update has already been saved when the exception is caught.
                NFCeItens.UpdateNcmItem(nfceBase.NFCeCab.CodEmpresa, nfceBase.NFCeCab.NumLanc, nfceBase.NFCeCab.NumNF, nItem, CodNcm, nfceBase.NFCeCab.SerieNF);
                nfceBase.NFCeItens.Find(l => l.SeqItem == nItem).CodNCM = CodNcm;
                // The key is rebuilt so the header stays consistent after the item change.
                nfceBase.NFCeCab.ChaveNFe = NFCeCab.MontarChaveNFCe(nfceBase.NFCeCab, nfceBase.Emitente, nfceBase.NFCeCab.HoraEmissao.ToDateTime());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Forces TipoEmissao to "1" and rebuilds the key from it. It then queries the protocol for
        /// that key: cStat 100 stores the protocol, anything else is logged.
        /// </summary>
        private static void ProcessaStatus613TipoEmissao(string xMotivo, NFCeBase nfceBase)
        {
            try
            {
                nfceBase.NFCeCab.TipoEmissao = "1";
                nfceBase.NFCeCab.ChaveNFe = NFCeCab.MontarChaveNFCe(nfceBase.NFCeCab, nfceBase.Emitente, nfceBase.NFCeCab.HoraEmissao.ToDateTime());
                var consulta = ConsultaProtocoloNFCe(nfceBase.NFCeCab.ChaveNFe, nfceBase);

                if (consulta.GetErros.Length > 0)
                    GravarLogErros(nfceBase, consulta.GetErros);
                else if (consulta.RetornoSefaz.cStat == 100)
                    AtualizarRetornosEnvioNFCe(consulta.RetornoSefaz.protNFe, nfceBase);
                else
                    GravarLogErros(nfceBase, $"Consulta Protocolo - Status {consulta.RetornoSefaz.cStat.ToString()} {consulta.RetornoSefaz.xMotivo}");

            }
            catch
            {
            }
        }

        /// <summary>
        /// Método que envia o XML validado e assinado.
        /// </summary>
        private static void EnviarSefaz(XmlDocument xmlRetornoAssinado, WebServices.ConfigWsUrls configServWebAut, NFCeBase nfceBase)
        {
            // Both statuses are treated as a duplicity rejection, meaning the note already exists
            // at the SEFAZ.
            List<int> rejeicaoDuplicidade = new List<int>() { 204, 539 };
            // The service returns text. Text containing "ERRO Exceção" is logged verbatim and is
            // not deserialized.
            string retorno2 = new ProcWsNFCe(_codEmpresa, _idTerminal, true).NFCeAutorizacao(configServWebAut, xmlRetornoAssinado, _codEmpresa, _idTerminal);

            if (!retorno2.Contains("ERRO Exceção"))
            {
                var autorizacao = NFCe.Classes.NFE.Funcoes.FuncoesNFe.DeserializeXml<Processos.NFeAutorizacao>(retorno2);

                if (autorizacao.GetErros.Length > 0)
                    GravarLogErros(nfceBase, autorizacao.GetErros);
                else if (autorizacao.RetornoSefaz != null)
                {
                    var retornoEnvio = autorizacao.RetornoSefaz;

                    // Without infProt there is no per-note result, so the cStat and xMotivo of the
                    // response itself are logged.
                    if (retornoEnvio.protNFe.infProt != null)
                    {
                        // Both 100 and 150 count as authorized, and the protocol is stored.
                        if (retornoEnvio.protNFe.infProt.cStat == 100 || retornoEnvio.protNFe.infProt.cStat == 150)
                            AtualizarRetornosEnvioNFCe(retornoEnvio.protNFe, nfceBase);
                        else if (rejeicaoDuplicidade.Contains(retornoEnvio.protNFe.infProt.cStat)) //Duplicidade - NFCe já existe na base da SEFAZ (Rejeição)
                            ProcessaStatus204e539Duplicidade(retornoEnvio.protNFe.infProt.cStat, nfceBase);
                        else if (retornoEnvio.protNFe.infProt.cStat == 778) //NCM incorreto, vamos colocar o NCM Padrão
                            ProcessaStatus778NcmIncorreto(retornoEnvio.protNFe.infProt.xMotivo, nfceBase);
                        else//se não conseguiu enviar a NFCe
                            GravarLogErros(nfceBase, $"Autorização Status {retornoEnvio.protNFe.infProt.cStat.ToString()} - {retornoEnvio.protNFe.infProt.xMotivo}");
                    }
                    else
                        GravarLogErros(nfceBase, $"{autorizacao.RetornoSefaz.cStat.ToString()} - {autorizacao.RetornoSefaz.xMotivo}");
                }
                else
                    GravarLogErros(nfceBase, "Problemas Comunicação com Sefaz!!! Tente mais Tarde.");
            }
            else
                GravarLogErros(nfceBase, $"Erro na Aplicação Comunique o erro ao Suporte Técnico.{Environment.NewLine}{retorno2}");
        }

        /// <summary>
        /// For 204, the protocol is queried with the current key. For 539, the key is rebuilt from
        /// DataEmissao (not HoraEmissao as elsewhere) and saved to the header first. Any other
        /// status queries with an empty key. If anything throws, the header is marked Status "F"
        /// and StatusNFCe "C" and persisted.
        /// </summary>
        private static void ProcessaStatus204e539Duplicidade(int status, NFCeBase nfceBase)
        {
            try
            {
                var chaveNFCe = string.Empty;

                switch (status)
                {
                    case 204://Duplicidade
                        chaveNFCe = nfceBase.NFCeCab.ChaveNFe;
                        break;
                    case 539:
                        chaveNFCe = NFCeCab.MontarChaveNFCe(nfceBase.NFCeCab, nfceBase.Emitente, nfceBase.NFCeCab.DataEmissao);
                        nfceBase.NFCeCab.ChaveNFe = chaveNFCe;
                        break;
                }

                var consulta = ConsultaProtocoloNFCe(chaveNFCe, nfceBase);

                if (consulta.GetErros.Length > 0)
                    GravarLogErros(nfceBase, consulta.GetErros);
                else if (consulta.RetornoSefaz.cStat == 100)
                    AtualizarRetornosEnvioNFCe(consulta.RetornoSefaz.protNFe, nfceBase);
                else
                    GravarLogErros(nfceBase, $"Consulta Protocolo - Status {consulta.RetornoSefaz.cStat.ToString()} {consulta.RetornoSefaz.xMotivo}");
            }
            catch
            {
                nfceBase.NFCeCab.Status = "F";
                nfceBase.NFCeCab.StatusNFCe = "C";
                NFCeCab.AtualizarRetornosPersNFCe(nfceBase.NFCeCab);
            }
        }

        //consulta a NFCe que teve algum erro e foi autorizada
        private static Processos.NFeConsultaProtocolo ConsultaProtocoloNFCe(string chaveNFCe, NFCeBase nfceBase)
        {
            var consulta = new Processos.NFeConsultaProtocolo(chaveNFCe);
            var configServWebAut = WebServices.ConfigWsUrls.ConfigServico("1", nfceBase.Emitente.UF, NFCe.Classes.NFE.NFCeConfig.TipoAmbiente, "65", TipoServico.ConsultarNota);
            configServWebAut.TimeoutWS = NFCe.Classes.NFE.NFCeConfig.TimeoutWS;

            try
            {
                var retorno = new ProcWsNFCe(_codEmpresa, _idTerminal, true).NFCeConsultaProtocolo(configServWebAut, chaveNFCe, NFCe.Classes.NFE.NFCeConfig.SenhaCertificado, _codEmpresa, _idTerminal);

                if (!retorno.Contains("ERRO Exceção"))
                {
                    consulta = NFCe.Classes.NFE.Funcoes.FuncoesNFe.DeserializeXml<Processos.NFeConsultaProtocolo>(retorno);

                    // An error reported by the deserialized response gets a support message
                    // appended; a missing RetornoSefaz gets a communication message.
                    if (consulta.GetErros.Length > 0)
                        consulta.GetErros += "Erro na Aplicação Comunique o erro ao Suporte Técnico.";
                    else if (consulta.RetornoSefaz == null)
                        consulta.GetErros += "Problemas Comunicação com Sefaz!!! Tente mais Tarde.";
                    else if (consulta.RetornoSefaz.cStat == 562 || consulta.RetornoSefaz.cStat == 613)//SÉRIE BLOQUEADA / Tipo de Emissão da NF-e difere do utilizado no cálculo do DV da Chave de Acesso
                    {
                        // For 562 or 613, the key is taken from xMotivo starting at the first "["
                        // and reduced by ValuesNumeric.
                        var xMotivo = consulta.RetornoSefaz.xMotivo;
                        int pos = xMotivo.IndexOf("[");
                        int tamanho = xMotivo.Length - pos;
                        var chave = xMotivo.Substring(pos, tamanho).ValuesNumeric();
                        // Index 34, the 35th digit of the 44-digit NF-e access key, is the
                        // emission type field.
                        var tipoEmissao = chave.Substring(34, 1);

                        // The header takes the key and emission type reported by the SEFAZ before
                        // the repeated query.
                        nfceBase.NFCeCab.ChaveNFe = chave;
                        nfceBase.NFCeCab.TipoEmissao = tipoEmissao;
                        // Calls itself again with the key from the message, unless that is the key
                        // just queried.
                        if (chave != chaveNFCe)
                            consulta = ConsultaProtocoloNFCe(chave, nfceBase);
                    }
                }
                else
                    consulta.GetErros = retorno;
            }
            catch (Exception e)
            {
                consulta.GetErros = e.Message;
            }

            return consulta;
        }

        /// <summary>
        /// Método que insere no banco de dados os retornos do envio da NFCe
        /// </summary>
        private static void AtualizarRetornosEnvioNFCe(NFeLib.NFE.BaseNF.Protocolo.protNFe protocoloNFCe, NFCeBase nfceBase)
        {
            //Protocolo
            var protNFCe = NFCe.Classes.NFE.Funcoes.FuncoesNFe.Serializar(protocoloNFCe, null);
            // Drops the serialized document's first child node before OuterXml is stored as the
            // protocol XML.
            protNFCe.RemoveChild(protNFCe.FirstChild);

            nfceBase.NFCeCab.InfProtAut = protNFCe.OuterXml;
            nfceBase.NFCeCab.NumProtAut = protocoloNFCe.infProt.nProt;
            // "F" marks the note as authorized. AtualizarRetornosEnvioNFCe then persists the
            // protocol number, XML and receipt time.
            nfceBase.NFCeCab.StatusNFCe = "F";
            nfceBase.NFCeCab.DataHoraRecAut = protocoloNFCe.infProt.dhRecbto;
            NFCeCab.AtualizarRetornosEnvioNFCe(nfceBase.NFCeCab);
        }

        public static void GravarLogErros(NFCeBase nfceBase, string textoErro)
        {
            // Writes one log row per call, keyed by the header's company, lanc and number. Data is
            // today's date formatted as dd/MM/yyyy and converted back; Hora is the time kept as
            // HH:mm:ss text.
            NFCe.Classes.NFE.NFCeLogErros logErros = new NFCe.Classes.NFE.NFCeLogErros()
            {
                CodEmpresa = nfceBase.NFCeCab.CodEmpresa,
                NumLanc = nfceBase.NFCeCab.NumLanc,
                NumNF = nfceBase.NFCeCab.NumNF,
                Data = DateTime.Now.ToString("dd/MM/yyyy").ToDateTime(),
                Hora = DateTime.Now.ToString("HH:mm:ss"),
                Texto = textoErro,
            };
            MaximusHelper.Db.DbHelper db = new DbHelper();
            // Persisted through a stored procedure with automatic replication.
            db.ExecuteNonQueryObjeto(logErros, eTipoPersistencia.ptcStoredProcedure, eTipoReplicacao.retAutomatica, null, true);
        }

    }
}
