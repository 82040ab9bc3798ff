/*
 * Builds a fixed list of payment types, each pairing a string code with a display text, which
 * Lista returns in a set order with a change entry first.
 */
using System.Collections.Generic;
using System.Linq;

namespace DalnoMex.NFCeClasses
{
    public class FormaPagtoPadraoNFCe
    {
      /// <summary>
      /// A string, so codes such as "01" keep their leading zero.
      /// </summary>
      public string TipoPagto { get; set; }
      public string Descricao { get; set; }
      /// <summary>
      /// Creates new objects on every call, so changes a caller makes to the list or its items do
      /// not reach later calls.
      /// </summary>
      public List<FormaPagtoPadraoNFCe> Lista()
      {
        // The only code that is not two digits; "-1" marks the change line, unlike the payment
        // codes that follow in ascending order.
        var l1 = new FormaPagtoPadraoNFCe{TipoPagto = "-1", Descricao = "Troco R$"};
        var l2 = new FormaPagtoPadraoNFCe { TipoPagto = "01", Descricao = "Dinheiro" };
        var l3 = new FormaPagtoPadraoNFCe { TipoPagto = "02", Descricao = "Cheque" };
        var l4 = new FormaPagtoPadraoNFCe { TipoPagto = "03", Descricao = "Cartão de Crédito" };
        var l5 = new FormaPagtoPadraoNFCe { TipoPagto = "04", Descricao = "Cartão de Débito" };
        var l6 = new FormaPagtoPadraoNFCe { TipoPagto = "05", Descricao = "Crédito Loja" };
        var l7 = new FormaPagtoPadraoNFCe { TipoPagto = "10", Descricao = "Vale Alimentação" };
        var l8 = new FormaPagtoPadraoNFCe { TipoPagto = "11", Descricao = "Vale Refeição" };
        var l9 = new FormaPagtoPadraoNFCe { TipoPagto = "12", Descricao = "Vale Presente" };
        var l10= new FormaPagtoPadraoNFCe { TipoPagto = "13", Descricao = "Vale Combustível" };
        var l11= new FormaPagtoPadraoNFCe { TipoPagto = "16", Descricao = "Depósito Bancário" };
        var l12= new FormaPagtoPadraoNFCe { TipoPagto = "17", Descricao = "PIX" };
        var l13= new FormaPagtoPadraoNFCe { TipoPagto = "18", Descricao = "Transferência" };
        var l14= new FormaPagtoPadraoNFCe { TipoPagto = "99", Descricao = "Outros" };
        return new[] { l1, l2, l3, l4, l5, l6, l7, l8, l9, l10, l11, l12, l13, l14 }.ToList();
      }
    }
}
