using System;

namespace MaximusHelper.Db
{
    /// <summary>
    /// Where a model is stored. NOME is the catalog prefix ("Caixa..", "DETNEW.."); TABELA is the table,
    /// and defaults to the class name when the two are the same.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class DataBaseAttribute : Attribute
    {
        public string NOME { get; set; }

        public string TABELA { get; set; }
    }

    /// <summary>
    /// How a property maps to its column: part of the primary key, or not a column at all (joined or
    /// computed values that SELECTs fill but INSERT/UPDATE leave out).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ColunaAttribute : Attribute
    {
        public bool CHAVE_PRIMARIA { get; set; }

        public bool NAO_MAPEADA { get; set; }
    }
}
