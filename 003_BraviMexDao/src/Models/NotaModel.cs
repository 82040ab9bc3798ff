namespace BraviMex.Models
{
    /// <summary>An entry invoice of the SNGPC register (SNGPC..Notas), by its id.</summary>
    public class NotaModel
    {
        public long Id { get; set; }
    }
}
