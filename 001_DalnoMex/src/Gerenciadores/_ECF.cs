/*
 * Keeps an in-memory list of CupomVinculado entries that callers append to, sort by type and
 * clear.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Soldaren.Comp.Classes.Config;

namespace DalnoMex.Gerenciadores
{
  public static class _ECF
  {
    static _ECF()
    {
      _ECF.Cupons = new List<CupomVinculado>();
    }

    public static List<CupomVinculado> Cupons { get; private set; }

    public static void GravaCupomVinculado(TipoCupom Tipo, string Texto, string FormaPagto, Decimal Valor)
    {
      _ECF.Cupons.Add(new CupomVinculado(Tipo, Texto, FormaPagto, Valor));
    }

    public static void LimparCupons()
    {
      // A new list replaces the old one, so any reference taken earlier still holds the previous
      // coupons.
      _ECF.Cupons = new List<CupomVinculado>();
      GC.Collect();
    }

    public static void OrdernarCuponsVinc()
    {
      try
      {
        // OrderBy is stable, so coupons of equal Tipo keep their insertion order; any failure
        // leaves the list unsorted.
        _ECF.Cupons = _ECF.Cupons.OrderBy<CupomVinculado, TipoCupom>((Func<CupomVinculado, TipoCupom>) (i => i.Tipo)).ToList<CupomVinculado>();
      }
      catch
      {
      }
    }
  }
}
