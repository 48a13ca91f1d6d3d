// Stand-in for the XSD resources that Debian's Mono System.Data.Entity ships without: Mono asks
// AppDomain.ResourceResolve for a resource an assembly lacks and reads it from the assembly the
// handler returns. This one answers each schema name with a schema that accepts any content under
// the document element of the namespace that schema stands for, so the model and the provider
// manifest are read without XSD validation (Entity Framework's own checks of them still run).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace Npgsql.Legacy
{
    sealed class EdmSchemas : Assembly
    {
        const string Ado = "http://schemas.microsoft.com/ado/", Prefix = "System.Data.Resources.", Suffix = ".xsd";

        static readonly Dictionary<string, string[]> Documents = new Dictionary<string, string[]>
        {
            { "CSDLSchema_2", new[] { Ado + "2008/09/edm", "Schema" } },
            { "SSDLSchema_2", new[] { Ado + "2009/02/edm/ssdl", "Schema" } },
            { "CSMSL_2", new[] { Ado + "2008/09/mapping/cs", "Mapping" } },
            { "ProviderServices.ProviderManifest", new[] { Ado + "2006/04/edm/providermanifest", "ProviderManifest" } },
        };

        public static void Install()
        {
            var schemas = new EdmSchemas();
            AppDomain.CurrentDomain.ResourceResolve += (s, e) =>
                e.Name.StartsWith(Prefix) && e.Name.EndsWith(Suffix) ? schemas : null;
        }

        public override Stream GetManifestResourceStream(string name)
        {
            string[] document;
            string xsd = "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'";
            if (Documents.TryGetValue(name.Substring(Prefix.Length, name.Length - Prefix.Length - Suffix.Length), out document))
            {
                xsd += " targetNamespace='" + document[0] + "'><xs:element name='" + document[1] + "'><xs:complexType><xs:sequence>"
                    + "<xs:any processContents='skip' minOccurs='0' maxOccurs='unbounded' /></xs:sequence>"
                    + "<xs:anyAttribute processContents='skip' /></xs:complexType></xs:element></xs:schema>";
            }
            else
            {
                xsd += " />";
            }
            return new MemoryStream(Encoding.UTF8.GetBytes(xsd));
        }
    }
}
