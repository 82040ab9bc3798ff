namespace Soldaren.Comp.Classes.Convenio
{
    /// <summary>A member of an agreement, as DETNEW..Conveniados holds it: the person, the credit, what was bought, the balance.</summary>
    public class Conveniados
    {
        public int CodPessoa { get; set; }

        public float Credito { get; set; }

        public float Compras { get; set; }

        public float Saldo { get; set; }
    }
}
