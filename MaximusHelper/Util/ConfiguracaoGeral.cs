/*
 * Exposes each general setting as a static string property whose getter calls Ler without an
 * argument. CallerMemberName then passes the property's own name as the key to
 * DbExtensao.GetConfiguracaoGeral. Nothing is cached, so every read queries again. Because the key
 * is the property name spelled exactly, renaming a property changes which key it reads.
 */
using System.Runtime.CompilerServices;
using MaximusHelper.Db;

namespace MaximusHelper.Util
{
    /// <summary>
    /// The general settings, one property per key of ConfigGeral. Each read goes to the table, so a value
    /// changed there is seen at once; a key with no row reads as "".
    /// </summary>
    public static class ConfiguracaoGeral
    {
        /// <summary>
        /// Passing an argument overrides the caller's name, so Ler("X") reads key X from anywhere
        /// in the class.
        /// </summary>
        private static string Ler([CallerMemberName] string chave = null)
        {
            return DbExtensao.GetConfiguracaoGeral(chave) ?? string.Empty;
        }

        /// <summary>
        /// Every value is returned as text, so callers must parse flags and numbers themselves.
        /// </summary>
        public static string C_APRESENTE_OPCAO_IMPRESSAO_DAV => Ler();
        public static string C_FAIXACADCLI => Ler();
        public static string C_FAIXACONV => Ler();
        public static string C_FAIXAFORNECE => Ler();
        /// <summary>
        /// D_DATAULTVALIDACAO is returned as raw text; no date parsing happens here.
        /// </summary>
        public static string D_DATAULTVALIDACAO => Ler();
        public static string LAYOUT_PRINT_58 => Ler();
        public static string PERMITE_EDITAR_FP_FECHAMENTO_VENDA => Ler();
        public static string ROBOCONTINGENCIA => Ler();
        public static string W_ALTERAPRECOSBASE => Ler();
        public static string W_ARQGERADOCAIXA => Ler();
        public static string W_ATACAREJO => Ler();
        public static string W_ATIVAREMCONTIGENCIA => Ler();
        public static string W_ATIVARF12 => Ler();
        public static string W_BLOQALTFPCONV => Ler();
        public static string W_BLOQVENDANEGATIVO => Ler();
        public static string W_BUSCVENDEDORGERAL => Ler();
        public static string W_CAIXA_VINTE_QUATRO_HORAS => Ler();
        public static string W_CONSULTAPROD2 => Ler();
        public static string W_CONTRESTLOTE => Ler();
        public static string W_CUPOMREGARGA => Ler();
        public static string W_DETALHARPREVENDACAIXA => Ler();
        public static string W_DIRETORIOACBR => Ler();
        public static string W_DIRETORIONFE => Ler();
        public static string W_DUASVIASCONV => Ler();
        public static string W_DUASVIASENTREGA => Ler();
        public static string W_ENTREGA_ASSINADA => Ler();
        public static string W_EXIBPREVENDASTIPO => Ler();
        public static string W_FAZCHECKOUT => Ler();
        public static string W_GERENCIADORTEF => Ler();
        public static string W_GRUPONCONFER => Ler();
        public static string W_IMPAUXCAIXA => Ler();
        public static string W_IMPNFCEESC => Ler();
        public static string W_IMPRIMIRCUPOMAUTOMATICO => Ler();
        /// <summary>
        /// W_ImprimirComprovanteAutomatico is mixed case and is passed with exactly that spelling,
        /// so it matches only a row stored the same way unless the database compares keys
        /// case-insensitively.
        /// </summary>
        public static string W_ImprimirComprovanteAutomatico => Ler();
        /// <summary>
        /// Numeric-looking settings such as W_LIMITEDINHEIROCAIXA come back as "" when the key is
        /// absent, and a numeric parse rejects that value.
        /// </summary>
        public static string W_LIMITEDINHEIROCAIXA => Ler();
        public static string W_LISTSEPFAT => Ler();
        public static string W_MOSTRARQUANTIDADEADDITENS => Ler();
        public static string W_MUDAHORARIOVERAO => Ler();
        public static string W_NAOEXIBCANCALL => Ler();
        public static string W_NFCE => Ler();
        public static string W_NPVENDADIRETA => Ler();
        public static string W_OPERADORARECARGA => Ler();
        public static string W_PDVESCRAVO => Ler();
        public static string W_PERMFINALIZARVARIASVENDA => Ler();
        public static string W_PERMFINCONV => Ler();
        public static string W_PERMGERMOVENTREGA => Ler();
        public static string W_PERMITEFINALIZARENTREGA => Ler();
        public static string W_PERMITEFINNAOFISCALCARTAO => Ler();
        public static string W_PERMITEPARCELAMENTOCARTAO => Ler();
        public static string W_PERMITIR_EXCLUIR_ITEM_PREVENDA => Ler();
        public static string W_PERM_ADD_ITENS_VENDA_CONV => Ler();
        public static string W_PERM_FIN_VENDA => Ler();
        public static string W_SENHANEGATIVO => Ler();
        public static string W_SENHASANGRIA => Ler();
        public static string W_TIPORECCONV => Ler();
        public static string W_USATEF => Ler();
        public static string W_UTILIZACESTA => Ler();
        public static string W_UTILIZATODOSCODBARRA => Ler();
        public static string W_VENDADIRETA => Ler();
        public static string W_VIACLIENTETEF => Ler();
        public static string W_VIASREL => Ler();
    }
}
