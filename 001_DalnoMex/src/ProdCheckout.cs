/*
 * Plain data holder for one checkout product: code, description, two Int32 quantities and a long
 * group code.
 */
using System;

namespace DalnoMex
{
	public class ProdCheckout
	{
		public string Codigo { get; set; }
		public string Descricao { get; set; }
		public Int32 Quant { get; set; }
		public Int32 QuantConf { get; set; }
		public long CodGrupo { get; set; }

        public ProdCheckout()
		{
		}
	}
}
