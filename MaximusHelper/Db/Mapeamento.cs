using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace MaximusHelper.Db
{
    /// <summary>
    /// How a model maps to its table: the table from [DataBase] (catalog prefix NOME, table TABELA or the
    /// class name), the columns from its public read/write properties of simple types, less those marked
    /// [Coluna(NAO_MAPEADA = true)], and the key from those marked [Coluna(CHAVE_PRIMARIA = true)].
    /// </summary>
    internal class Mapeamento
    {
        private static readonly ConcurrentDictionary<Type, Mapeamento> cache = new ConcurrentDictionary<Type, Mapeamento>();

        public string Tabela { get; private set; }

        public List<PropertyInfo> Colunas { get; private set; }

        public List<PropertyInfo> Chaves { get; private set; }

        /// <summary>Every writable property by name, ignoring case, for reading rows back.</summary>
        public Dictionary<string, PropertyInfo> Propriedades { get; private set; }

        public static Mapeamento Get(Type tipo)
        {
            return cache.GetOrAdd(tipo, t => new Mapeamento(t));
        }

        private Mapeamento(Type tipo)
        {
            var db = tipo.GetCustomAttributes(typeof(DataBaseAttribute), true).OfType<DataBaseAttribute>().FirstOrDefault();
            Tabela = (db?.NOME ?? "") + (string.IsNullOrEmpty(db?.TABELA) ? tipo.Name : db.TABELA);

            var props = tipo.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                            .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0)
                            .ToList();
            Propriedades = new Dictionary<string, PropertyInfo>(StringComparer.OrdinalIgnoreCase);
            foreach (var p in props)
                if (!Propriedades.ContainsKey(p.Name) || p.DeclaringType == tipo)
                    Propriedades[p.Name] = p;

            Colunas = Propriedades.Values
                                  .Where(p => TipoSimples(p.PropertyType) && !Atributo(p).NAO_MAPEADA)
                                  .ToList();
            Chaves = Colunas.Where(p => Atributo(p).CHAVE_PRIMARIA).ToList();
        }

        private static ColunaAttribute Atributo(PropertyInfo p)
        {
            return p.GetCustomAttributes(typeof(ColunaAttribute), true).OfType<ColunaAttribute>().FirstOrDefault()
                   ?? new ColunaAttribute();
        }

        private static bool TipoSimples(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime)
                   || t == typeof(Guid) || t == typeof(byte[]) || t == typeof(TimeSpan);
        }

        public string Select()
        {
            return "SELECT " + string.Join(",", Colunas.Select(c => c.Name)) + " FROM " + Tabela;
        }

        /// <summary>A property's value as a parameter value: null and DateTime.MinValue are NULL.</summary>
        public static object Valor(PropertyInfo p, object obj)
        {
            var v = p.GetValue(obj, null);
            if (v == null || (v is DateTime d && d == DateTime.MinValue))
                return DBNull.Value;
            return v;
        }

        /// <summary>
        /// Reads each row into a new T: columns go to the property of the same name, ignoring case; a column
        /// with no property, or a repeated column, is skipped; DBNull leaves the default; values are converted
        /// to the property's type.
        /// </summary>
        public static List<T> Converter<T>(DataTable dt) where T : new()
        {
            var map = Get(typeof(T));
            var pares = new List<KeyValuePair<DataColumn, PropertyInfo>>();
            var usadas = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (DataColumn col in dt.Columns)
                if (usadas.Add(col.ColumnName) && map.Propriedades.TryGetValue(col.ColumnName, out var prop))
                    pares.Add(new KeyValuePair<DataColumn, PropertyInfo>(col, prop));

            var lista = new List<T>(dt.Rows.Count);
            foreach (DataRow row in dt.Rows)
            {
                var obj = new T();
                foreach (var par in pares)
                {
                    var v = row[par.Key];
                    if (v != DBNull.Value)
                        par.Value.SetValue(obj, ConverterValor(v, par.Value.PropertyType), null);
                }
                lista.Add(obj);
            }
            return lista;
        }

        public static object ConverterValor(object v, Type tipo)
        {
            var t = Nullable.GetUnderlyingType(tipo) ?? tipo;
            if (t.IsInstanceOfType(v))
                return v;
            if (t == typeof(string))
                return Convert.ToString(v);
            if (t.IsEnum)
                return Enum.ToObject(t, Convert.ToInt32(v));
            if (t == typeof(bool) && v is string s)
                return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) || s.Equals("S", StringComparison.OrdinalIgnoreCase);
            if (t == typeof(char) && v is string c)
                return c.Length > 0 ? c[0] : default(char);
            if (t == typeof(Guid))
                return new Guid(Convert.ToString(v));
            return Convert.ChangeType(v, t);
        }
    }
}
