/*
 * Runs SiTef operations through GerenciadorTef, all with the configuration that the constructor
 * loads from ConfiguraSitef.json and registers. Authorize, cancel and reprint each build an
 * IniciaFuncaoSiTef, call IniciaSitef, and then confirm when the returned receipt text is
 * non-blank or undo otherwise. While an authorization or cancellation runs, field callbacks are
 * written into the FormaPagamentoSitef row addressed by _keys. Authorization also records its
 * outcome in the last-transaction file, and FinalizaTransacao later uses such a record to confirm
 * or undo and then deletes the file.
 */
using Soldaren.Comp.Classes.Geral;
using Newtonsoft.Json;
using SitefLib;
using System;
using System.IO;

namespace BRINOFEN.Tef.SiTef
{
    public class ControladorSiTef
    {
        /// <summary>
        /// Loaded once in the constructor and passed to every IniciaSitef call made by this
        /// instance.
        /// </summary>
        public ConfiguraSitef _configuraSitef;
        /// <summary>
        /// Addresses the database row that field callbacks update. Cancelar replaces it, and
        /// Autorizar uses whatever it holds. That row must already exist, because the write is an
        /// UPDATE and matches nothing otherwise.
        /// </summary>
        public KeysFormaPagamentoSiTef _keys = new KeysFormaPagamentoSiTef();

        public ControladorSiTef()
        {
            // The string returned by the registration is discarded.
            ConfiguraSitef();
        }

        /// <summary>
        /// Writes to a relative path, so the file lands in the process working directory, the same
        /// place LerConfiguracaoSitef reads from.
        /// </summary>
        public static void SalvarConfiguracaoSitef(ConfiguraSitef configuraSitef)
        {
            File.WriteAllText("ConfiguraSitef.json", JsonConvert.SerializeObject(configuraSitef));
        }

        public static ConfiguraSitef LerConfiguracaoSitef()
        {
            // A missing file gives a default configuration instead of an error.
            if (!File.Exists("ConfiguraSitef.json"))
                return new ConfiguraSitef();
            var ler = File.ReadAllText("ConfiguraSitef.json");
            return JsonConvert.DeserializeObject<ConfiguraSitef>(ler);
        }

        private string ConfiguraSitef()
        {
            _configuraSitef = new ConfiguraSitef();
            _configuraSitef = LerConfiguracaoSitef();
            var Gerenciadortef = new GerenciadorTef();
            // The client parameters carry the CNPJ of the company for Geral.NumeroLoja as entry 1
            // and a fixed value as entry 2, so every new controller repeats this company lookup.
            var ret = Gerenciadortef.ConfiguraSitef(_configuraSitef, "[ParmsClient=1=" + EmpresaNf.GetFindEmpresa(Geral.NumeroLoja).Cnpj + ";2=11222333000181]");
            return ret;
        }

        public void FinalizaTransacao(ValidarSitef validar)
        {
            var Gerenciadortef = new GerenciadorTef();
            // Confirmada false with RetornoOk true confirms. Any other combination undoes,
            // including Confirmada true.
            if (!validar.Confirmada && validar.RetornoOk)
                Gerenciadortef.FinalizarTransacaoSiTef(validar.IniciaFuncaoSiTef.CupomFiscal, validar.IniciaFuncaoSiTef.DataFiscal, validar.IniciaFuncaoSiTef.HoraFiscal, ConfirmaTransacaoTef.Confirmar);
            else
                Gerenciadortef.FinalizarTransacaoSiTef(validar.IniciaFuncaoSiTef.CupomFiscal, validar.IniciaFuncaoSiTef.DataFiscal, validar.IniciaFuncaoSiTef.HoraFiscal, ConfirmaTransacaoTef.Desfazer);
            // The record is removed after either branch, so FinalizaTransacao acts on it only
            // once.
            ValidarSitef.DeleteUltimaTransacao();
        }

        public RetOperacaoSitef Autorizar(IniciaFuncaoSiTef inicia, int func, int codEmpresa, bool devolveStringQRCode)
        {
            var funcao = func;
            var iniciaFuncaoSiTef = new IniciaFuncaoSiTef()
            {
                Funcao = funcao,
                ValorPagto = inicia.ValorPagto,
                CupomFiscal = inicia.CupomFiscal,
                DataFiscal = DateTime.Now.ToString("yyyyMMdd"),
                HoraFiscal = DateTime.Now.ToString("HHmmss"),
                Operador = inicia.Operador,
                ParamAdic = funcao == 122 ? devolveStringQRCode ? "{DevolveStringQRCode=1}" : "" : ""
            };

            var Gerenciadortef = new GerenciadorTef();
            // Subscribed before IniciaSitef so that fields returned during the operation are
            // persisted.
            Gerenciadortef.OnTrataComandoTipoCampo += AutorizacaoSitef_OnTrataComandoTipoCampo;
            var ret = Gerenciadortef.IniciaSitef(iniciaFuncaoSiTef, TipoOperacaoSitef.Normal, _configuraSitef);
            if (ret.TextoComprovante.Trim().Length > 0)
            {
                // If the file is absent this starts from defaults. IniciaFuncaoSiTef and
                // Confirmada are saved back exactly as read.
                var Validar = ValidarSitef.LerUltimaTransacao();
                Validar.NSU = ret.NsuTef;
                Gerenciadortef.FinalizarTransacaoSiTef(iniciaFuncaoSiTef.CupomFiscal, iniciaFuncaoSiTef.DataFiscal, iniciaFuncaoSiTef.HoraFiscal, ConfirmaTransacaoTef.Confirmar);
                Validar.RetornoOk = true;
                ValidarSitef.SalvaUltimaTransacao(Validar);
                return ret;
            }
            else
            {
                Gerenciadortef.FinalizarTransacaoSiTef(iniciaFuncaoSiTef.CupomFiscal, iniciaFuncaoSiTef.DataFiscal, iniciaFuncaoSiTef.HoraFiscal, ConfirmaTransacaoTef.Desfazer);
                return ret;
            }
        }

        public void AutorizacaoSitef_OnTrataComandoTipoCampo(object sender, int comando, int tipoCampo, string informacao)
        {
            var s = sender as GerenciadorTef;
            // Only field types in the manager's default return list are stored. The type number is
            // turned into a string and looked up in CampoTipo to get its column name.
            if (s != null && s.ListaTipoCampoRetDefault.Contains(tipoCampo))
                PersistenciaSiTef.TratarGravacaoSiTef(CampoTipo.CampoTipos().Find(o => o.Tipo == tipoCampo.ToString()).NomeColunaBanco, informacao, _keys);
        }

        /// <summary>
        /// Cancelar inicia funcao sitef.
        /// </summary>
        public RetOperacaoSitef Cancelar(IniciaFuncaoSiTef inicia, int func, int terminal, KeysFormaPagamentoSiTef keys)
        {
            // Stored in the field, so later authorizations on this instance also write to this
            // row.
            _keys = keys;
            var iniciaFuncaoSiTef = new IniciaFuncaoSiTef
            {
                Funcao = func,
                ValorPagto = inicia.ValorPagto,
                CupomFiscal = inicia.CupomFiscal,
                NumeroLancamento = "123",
                DataFiscal = DateTime.Now.ToString("yyyyMMdd"),
                HoraFiscal = DateTime.Now.ToString("HHmmss"),
                Operador = inicia.Operador,
                UsarSenhaSupervisor = true,
                SenhaSupervisor = inicia.SenhaSupervisor,
                TipoCampoSitef = null
            };
            // The row is inserted before the operation starts so that callback updates have a row
            // to match.
            PersistenciaSiTef.InserirNovaFormaPagamentSiTef(_keys, terminal);
            var Gerenciadortef = new GerenciadorTef();
            Gerenciadortef.OnTrataComandoTipoCampo += CancelamentoSitef_OnTrataComandoTipoCampo;
            var ret = Gerenciadortef.IniciaSitef(iniciaFuncaoSiTef, TipoOperacaoSitef.Cancelamento, _configuraSitef);
            if (ret.TextoComprovante.Trim().Length > 0)
            {
                Gerenciadortef.FinalizarTransacaoSiTef(iniciaFuncaoSiTef.CupomFiscal, iniciaFuncaoSiTef.DataFiscal, iniciaFuncaoSiTef.HoraFiscal, ConfirmaTransacaoTef.Confirmar);
                return ret;
            }
            else
            {
                Gerenciadortef.FinalizarTransacaoSiTef(iniciaFuncaoSiTef.CupomFiscal, iniciaFuncaoSiTef.DataFiscal, iniciaFuncaoSiTef.HoraFiscal, ConfirmaTransacaoTef.Desfazer);
                return ret;
            }
        }

        private void CancelamentoSitef_OnTrataComandoTipoCampo(object sender, int comando, int tipoCampo, string informacao)
        {
            var s = sender as GerenciadorTef;
            if (s != null && s.ListaTipoCampoRetDefault.Contains(tipoCampo))
                PersistenciaSiTef.TratarGravacaoSiTef(CampoTipo.CampoTipos().Find(o => o.Tipo == tipoCampo.ToString()).NomeColunaBanco, informacao, _keys);
        }

        public RetOperacaoSitef ReImprimir(int func = 112)
        {
            // Only Funcao is set, so finalization gets whatever defaults IniciaFuncaoSiTef has for
            // coupon, date and time.
            var iniciaFuncaoSiTef = new IniciaFuncaoSiTef
            {
                Funcao = func
            };
            var Gerenciadortef = new GerenciadorTef();
            var ret = Gerenciadortef.IniciaSitef(iniciaFuncaoSiTef, TipoOperacaoSitef.Reimpressao, _configuraSitef);
            if (ret.TextoComprovante.Trim().Length > 0)
            {
                Gerenciadortef.FinalizarTransacaoSiTef(iniciaFuncaoSiTef.CupomFiscal, iniciaFuncaoSiTef.DataFiscal, iniciaFuncaoSiTef.HoraFiscal, ConfirmaTransacaoTef.Confirmar);
                return ret;
            }
            else
            {
                Gerenciadortef.FinalizarTransacaoSiTef(iniciaFuncaoSiTef.CupomFiscal, iniciaFuncaoSiTef.DataFiscal, iniciaFuncaoSiTef.HoraFiscal, ConfirmaTransacaoTef.Desfazer);
                return ret;
            }
        }

        /// <summary>
        /// verifica se a funcao da comunicacao sitef ta ativa.
        /// </summary>
        public RetOperacaoSitef IsAtivo(int func = 111)
        {
            var iniciaFuncaoSiTef = new IniciaFuncaoSiTef
            {
                Funcao = func
            };
            var Gerenciadortef = new GerenciadorTef();

            // Runs as a reprint type and never calls finalization. The raw result is returned.
            var ret = Gerenciadortef.IniciaSitef(iniciaFuncaoSiTef, TipoOperacaoSitef.Reimpressao, _configuraSitef);
            return ret;
        }
    }
}
