namespace Soldaren.Comp.Classes.Geral
{
    internal static class Copia
    {
        /// <summary>A T with the values of the public properties it shares with origem (null for null).</summary>
        public static T De<T>(object origem) where T : class, new()
        {
            if (origem == null)
                return null;
            var copia = new T();
            foreach (var p in origem.GetType().GetProperties())
            {
                var destino = typeof(T).GetProperty(p.Name);
                if (destino != null && destino.CanWrite && p.CanRead)
                    destino.SetValue(copia, p.GetValue(origem, null), null);
            }
            return copia;
        }
    }
}
