/*
 * Holds a company's registration, address and contact data together with program name, version and
 * main-executable fields, all as settable string auto-properties with no validation. Being a
 * struct, assigning or passing it copies every field, so changes to a copy never reach the
 * original.
 */
using System.Xml.Serialization;
using Soldaren.Comp.Classes.Config;

namespace DalnoMex.Gerenciadores
{
    public struct Software
    {
        public string CNPJ { get; set; }
        public string RazSocial { get; set; }
        public string InscEst { get; set; }
        public string InscMun { get; set; }
        public string UF { get; set; }
        public string Contato { get; set; }
        public string Telefone { get; set; }
        public string Email { get; set; }
        public string Endereco { get; set; }
        public string Cidade { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string Laudo { get; set; }
        public string NomePAF { get; set; }
        public string VersaoPAF { get; set; }
        public string ExePrincipal { get; set; }
        public string Md5ExePrincipal { get; set; }
    }
}
