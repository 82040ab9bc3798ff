/*
 * Small helpers: the machine name, and XML serialization that writes the object to a string with
 * an XmlSerializer for its runtime type, then loads that text into a new XmlDocument.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Soldaren.Comp.Classes.Config
{
    public static class Function
    {
        /// <summary>The name of this computer.</summary>
        public static string ComputerName => Environment.MachineName;

        /// <summary>The object serialized to an XML document.</summary>
        public static XmlDocument SerializeXml(object obj)
        {
            var xml = new XmlDocument();
            using (var texto = new StringWriter())
            {
                // obj.GetType() needs a non-null obj, so a null argument throws before anything is
                // written.
                new XmlSerializer(obj.GetType()).Serialize(texto, obj);
                xml.LoadXml(texto.ToString());
            }
            return xml;
        }
    }
}
