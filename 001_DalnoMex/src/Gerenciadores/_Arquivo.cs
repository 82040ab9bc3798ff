/*
 * Declares Assinar, which takes a file path; its empty body has no effect.
 */
namespace DalnoMex.Gerenciadores
{
    class _Arquivo
    {
        public static void Assinar(string Arquivo)
        {
        }
    }
}
