/*
 * Holds one row of the FormaPagamentoSitef table. PersistenciaSiTef.RetornarInfoUltVenda fills the
 * first region's properties in column order, indexes 0 to 23. Every property is typed object
 * because values come straight from the data reader's GetValue, so a database NULL arrives as
 * DBNull rather than null. Names ending in a number carry the field type that CampoTipo maps to
 * the matching column. The second region holds columns that the insert sets to empty text but that
 * the read does not fetch.
 */
namespace BRINOFEN.Tef.SiTef
{
    public class FormaPagamentoSitef
    {
        /// <summary>
        /// Every property of the first region starts as an empty string, so an object that no read
        /// has filled shows empty text instead of null. The CD_ properties are not set here and
        /// start as null.
        /// </summary>
        public FormaPagamentoSitef()
        {
            ModPagamento_Tipo_100 = "";
            DataHora_Tipo_105 = "";
            PriViaComprovante_Tipo_121 = "";
            SegViaComprovante_Tipo_122 = "";
            Troco_Tipo_130 = "";
            InstituicaoProcessadora_Tipo_131 = "";
            BandeiraCartao_Tipo_132 = "";
            NsuSitef_Tipo_133 = "";
            NsuHostAutorizador_Tipo_134 = "";
            CodigoAutorizacaoTransCredito_Tipo_135 = "";
            BinCartao_Tipo_136 = "";
            NsuHostAutorizadorCancelamento_Tipo_1321 = "";
            CartaoLido_Tipo_2090 = "";
            ValorDesconto_Tipo_4029 = "";
            NumPrevenda = "";
            CodEmpresa = "";
            Sequencia = "";
            ChaveNfe = "";
            NumNfce = "";
            Impressa = "";
            NumeroParcelas_Tipo_505 = "";
            Id = "";
            NumTerminal = "";
            NumSequecial = "";
        }

        #region campos referente a NFCE

        /// <summary>
        /// Filled from reader index 0. Reader indexes follow declaration order in this region, so a
        /// new column must be added to the SELECT at the matching position.
        /// </summary>
        private object _modPagamento_Tipo_100;

        public object ModPagamento_Tipo_100
        {
            get { return _modPagamento_Tipo_100; }
            set { _modPagamento_Tipo_100 = value; }
        }


        /// <summary>
        /// An empty value here, together with both receipt columns, marks a row that
        /// DeletarTransacoesIncompletas removes.
        /// </summary>
        private object _dataHora_Tipo_105;

        public object DataHora_Tipo_105
        {
            get { return _dataHora_Tipo_105; }
            set { _dataHora_Tipo_105 = value; }
        }


        /// <summary>
        /// RetonaComprovante1 reads the same column for a single Id. SegViaComprovante_Tipo_122 is
        /// its counterpart for RetonaComprovante2.
        /// </summary>
        private object _priViaComprovante_Tipo_121;

        public object PriViaComprovante_Tipo_121
        {
            get { return _priViaComprovante_Tipo_121; }
            set { _priViaComprovante_Tipo_121 = value; }
        }


        private object _segViaComprovante_Tipo_122;

        public object SegViaComprovante_Tipo_122
        {
            get { return _segViaComprovante_Tipo_122; }
            set { _segViaComprovante_Tipo_122 = value; }
        }


        private object _troco_Tipo_130;

        public object Troco_Tipo_130
        {
            get { return _troco_Tipo_130; }
            set { _troco_Tipo_130 = value; }
        }


        private object _instituicaoProcessadora_Tipo_131;

        public object InstituicaoProcessadora_Tipo_131
        {
            get { return _instituicaoProcessadora_Tipo_131; }
            set { _instituicaoProcessadora_Tipo_131 = value; }
        }


        private object _bandeiraCartao_Tipo_132;

        public object BandeiraCartao_Tipo_132
        {
            get { return _bandeiraCartao_Tipo_132; }
            set { _bandeiraCartao_Tipo_132 = value; }
        }


        private object _nsuSitef_Tipo_133;

        public object NsuSitef_Tipo_133
        {
            get { return _nsuSitef_Tipo_133; }
            set { _nsuSitef_Tipo_133 = value; }
        }


        private object _nsuHostAutorizador_Tipo_134;

        public object NsuHostAutorizador_Tipo_134
        {
            get { return _nsuHostAutorizador_Tipo_134; }
            set { _nsuHostAutorizador_Tipo_134 = value; }
        }


        private object _codigoAutorizacaoTransCredito_Tipo_135;

        public object CodigoAutorizacaoTransCredito_Tipo_135
        {
            get { return _codigoAutorizacaoTransCredito_Tipo_135; }
            set { _codigoAutorizacaoTransCredito_Tipo_135 = value; }
        }


        private object _binCartao_Tipo_136;

        public object BinCartao_Tipo_136
        {
            get { return _binCartao_Tipo_136; }
            set { _binCartao_Tipo_136 = value; }
        }


        private object _nsuHostAutorizadorCancelamento_Tipo_1321;

        public object NsuHostAutorizadorCancelamento_Tipo_1321
        {
            get { return _nsuHostAutorizadorCancelamento_Tipo_1321; }
            set { _nsuHostAutorizadorCancelamento_Tipo_1321 = value; }
        }


        private object _cartaoLido_Tipo_2090;

        public object CartaoLido_Tipo_2090
        {
            get { return _cartaoLido_Tipo_2090; }
            set { _cartaoLido_Tipo_2090 = value; }
        }


        private object _valorDesconto_Tipo_4029;

        public object ValorDesconto_Tipo_4029
        {
            get { return _valorDesconto_Tipo_4029; }
            set { _valorDesconto_Tipo_4029 = value; }
        }


        private object _numPrevenda;

        public object NumPrevenda
        {
            get { return _numPrevenda; }
            set { _numPrevenda = value; }
        }

        /// <summary>
        /// Holds the raw database value. KeysFormaPagamentoSiTef keeps the same key as an int.
        /// </summary>
        private object _codEmpresa;

        public object CodEmpresa
        {
            get { return _codEmpresa; }
            set { _codEmpresa = value; }
        }


        private object _sequencia;

        public object Sequencia
        {
            get { return _sequencia; }
            set { _sequencia = value; }
        }


        private object _chaveNfe;

        public object ChaveNfe
        {
            get { return _chaveNfe; }
            set { _chaveNfe = value; }
        }


        private object _numNfce;

        public object NumNfce
        {
            get { return _numNfce; }
            set { _numNfce = value; }
        }


        /// <summary>
        /// The insert writes 0, and ConfirmarImpressao or ConfirmaAvisoImpresso set it to 1.
        /// </summary>
        private object _impressa;

        public object Impressa
        {
            get { return _impressa; }
            set { _impressa = value; }
        }


        /// <summary>
        /// This column is not in the insert's column list, so the insert itself gives it no value.
        /// It is read at index 20.
        /// </summary>
        private object _numeroParcelas_Tipo_505;

        public object NumeroParcelas_Tipo_505
        {
            get { return _numeroParcelas_Tipo_505; }
            set { _numeroParcelas_Tipo_505 = value; }
        }


        /// <summary>
        /// Every update and delete in PersistenciaSiTef matches rows by this key together with
        /// CodEmpresa.
        /// </summary>
        private object _id;

        public object Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private object _numTerminal;

        public object NumTerminal
        {
            get { return _numTerminal; }

            set { _numTerminal = value; }
        }

        /// <summary>
        /// Mapped from the column NumSequencial, read at index 23. The highest value of that column
        /// across the table decides which row RetornarInfoUltVenda returns.
        /// </summary>
        private object _numSequecial;

        public object NumSequecial
        {
            get { return _numSequecial; }
            set { _numSequecial = value; }
        }

        #endregion

        #region campos dos comprovantes dos cartoens


        /// <summary>
        /// Each property in this region has a matching column that the insert sets to ''.
        /// RetornarInfoUltVenda does not select these columns, so on an object it fills they stay
        /// null unless set elsewhere.
        /// </summary>
        private object cD_ID_106;

        public object CD_Id_106
        {
            get { return cD_ID_106; }
            set { cD_ID_106 = value; }
        }

        private object cD_Nome_107;

        public object CD_Nome_107
        {
            get { return cD_Nome_107; }
            set { cD_Nome_107 = value; }
        }

        private object cD_BandeiraCartao_108;

        public object CD_BandeiraCartao_108
        {
            get { return cD_BandeiraCartao_108; }
            set { cD_BandeiraCartao_108 = value; }
        }

        private object cD_CPFCliente_502;

        public object CD_CPFCliente_502
        {
            get { return cD_CPFCliente_502; }
            set { cD_CPFCliente_502 = value; }
        }

        private object cD_CNPJCliente_503;

        public object CD_CNPJCliente_503
        {
            get { return cD_CNPJCliente_503; }
            set { cD_CNPJCliente_503 = value; }
        }

        private object cD_TelefoneCliente_522;

        public object CD_TelefoneCliente_522
        {
            get { return cD_TelefoneCliente_522; }
            set { cD_TelefoneCliente_522 = value; }
        }

        private object cD_TipoProduto_545;

        public object CD_TipoProduto_545
        {
            get { return cD_TipoProduto_545; }
            set { cD_TipoProduto_545 = value; }
        }

        private object cD_TipoProdutoVoucher_546;

        public object CD_TipoProdutoVoucher_546
        {
            get { return cD_TipoProdutoVoucher_546; }
            set { cD_TipoProdutoVoucher_546 = value; }
        }

        private object cD_QRCodeEstabelecimento_584;

        public object CD_QRCodeEstabelecimento_584
        {
            get { return cD_QRCodeEstabelecimento_584; }
            set { cD_QRCodeEstabelecimento_584 = value; }
        }

        private object cD_TokenAplicacaoCliente_585;

        public object CD_TokenAplicacaoCliente_585
        {
            get { return cD_TokenAplicacaoCliente_585; }
            set { cD_TokenAplicacaoCliente_585 = value; }
        }

        private object cD_CodigoBarraAplicacaoCliente_624;

        public object CD_CodigoBarraAplicacaoCliente_624
        {
            get { return cD_CodigoBarraAplicacaoCliente_624; }
            set { cD_CodigoBarraAplicacaoCliente_624 = value; }
        }
        private object cD_PSP_4153;

        public object CD_PSP_4153
        {
            get { return cD_PSP_4153; }
            set { cD_PSP_4153 = value; }
        } 
        #endregion
    }

}
