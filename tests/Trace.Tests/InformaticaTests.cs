/*
 * Reads the test export with clsInfFile and checks the model built from it: repositories, folders,
 * mappings and mapplets, the order and type abbreviations of instances, the port details of
 * several kinds of instance, and the connectors. The Port helper flattens one field into a short
 * string for the port checks. The Dump helper flattens a whole file, so a second file rebuilt from
 * the text a diagram stores can be compared with the first value by value and in order.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Xunit;

using iValidator.Core.Informatica;

namespace iValidator.Trace.Tests
{
    public class InformaticaTests
    {
        [Fact]
        public void ExportIsReadFromTheFileAndFromTheTextADiagramStores()
        {
            clsInfFile file = new clsInfFile(TestUi.ExportFile);

            clsInfRepository rep = file.Repositories["REP_DEV"];
            Assert.Equal("03/14/2024 10:15:42", rep.ExportDate);
            clsInfFolder fdr = rep.Folders["SALES"];
            clsInfMapping map = fdr.Mappings["M_LOAD_ORDERS"];
            Assert.Same(rep, map.Repository);
            Assert.False(map.IsMapplet);
            Assert.True(fdr.Mapplets["MPLT_CLEAN_AMOUNT"].IsMapplet);
            // A mapplet's instances keep file order: its Input transformation, the expression and
            // its Output transformation.
            Assert.Equal(new[] { "INPUT_AMOUNT", "EXP_ROUND", "OUTPUT_AMOUNT" }, fdr.Mapplets["MPLT_CLEAN_AMOUNT"].Instances.Keys);

            // Each entry is key, transformation type and abbreviation, in the order the instances
            // appear in the mapping.
            Assert.Equal(new[]
            {
                "ORDERS SourceDefinition SRC", "SQ_ORDERS Source_Qualifier SQ", "EXP_ORDERS ExpressionTransformation EXP",
                "MPLT_CLEAN_AMOUNT Mapplet MPLT", "AGG_BY_CUSTOMER AggregatorTransformation AGG",
                "LKP_CUSTOMER LookupTransformation LKP", "ORDER_SUMMARY Target TGT"
            }, map.Instances.Values.Select(i => string.Join(" ", i.Key, i.TransformationType, i.TypeAbbreviation)));

            // Ports of a source, a mapping transformation, a reusable folder transformation, a
            // mapplet's Input and Output transformations and a target.
            Assert.Equal("SOURCE number(10,2)", Port(map, "ORDERS", "ORDER_AMOUNT"));
            // Port builds "PORTTYPE datatype(precision,scale)"; the bracketed part appears only
            // when the field has an expression, and the ref part only when it has a reference
            // field.
            Assert.Equal("INPUT/OUTPUT date/time(29,9)", Port(map, "SQ_ORDERS", "ORDER_DATE"));
            Assert.Equal("LOCAL VARIABLE decimal(10,2) [ORDER_AMOUNT * 0.2]", Port(map, "EXP_ORDERS", "V_TAX"));
            // ORDER_ID has a non-empty Expression but an empty DiagramExpression, which the empty
            // brackets show.
            Assert.Equal("INPUT/OUTPUT decimal(10) []", Port(map, "EXP_ORDERS", "ORDER_ID"));
            // A lookup output port names the lookup input port it is matched on.
            Assert.Equal("OUTPUT string(40) ref IN_CUSTOMER_ID", Port(map, "LKP_CUSTOMER", "CUSTOMER_NAME"));
            Assert.Equal("INPUT decimal(10,2)", Port(map, "MPLT_CLEAN_AMOUNT", "AMOUNT_IN"));
            Assert.Equal("OUTPUT decimal(10,2)", Port(map, "MPLT_CLEAN_AMOUNT", "AMOUNT_OUT"));
            Assert.Equal("TARGET varchar2(40)", Port(map, "ORDER_SUMMARY", "CUSTOMER_NAME"));

            // Every connector, in file order, leads to ports that exist.
            Assert.Equal(15, map.Connectors.Count);
            // Connectors is zero-based, so index 7 is the eighth connector in the file.
            Assert.Equal("EXP_ORDERS.NET_AMOUNT -> MPLT_CLEAN_AMOUNT.AMOUNT_IN",
                string.Format("{0}.{1} -> {2}.{3}", map.Connectors[7].FromInstanceKey, map.Connectors[7].FromField, map.Connectors[7].ToInstanceKey, map.Connectors[7].ToField));
            Assert.All(map.Connectors, c =>
            {
                // Field dictionaries are keyed by upper-case name, while connectors keep the
                // file's casing, hence ToUpper.
                Assert.True(map.Instances[c.FromInstanceKey].Fields.ContainsKey(c.FromField.ToUpper()));
                Assert.True(map.Instances[c.ToInstanceKey].Fields.ContainsKey(c.ToField.ToUpper()));
            });

            // A diagram stores the header as text and the POWERMART element as markup inside its
            // own XML, and rebuilds the model from both after reopening.
            string raw = File.ReadAllText(TestUi.ExportFile);
            // Everything before the root element (the XML declaration and DOCTYPE) cannot sit
            // inside another element, so only the root onward is wrapped in SolutionXML/body,
            // loaded, and read back with InnerXml; the header text is put back in front unchanged.
            int root = raw.IndexOf("<POWERMART");
            XmlDocument stored = new XmlDocument();
            stored.LoadXml(string.Format("<SolutionXML><body>{0}</body></SolutionXML>", raw.Substring(root)));
            StringBuilder text = new StringBuilder(raw.Substring(0, root));
            text.Append(stored.SelectSingleNode("SolutionXML/body").InnerXml);

            // Equal dumps mean the model rebuilt from the reassembled text matches the one read
            // from the file in every value the dump records and in the same order.
            Assert.Equal(Dump(file), Dump(new clsInfFile(text)));
        }

        /// <summary>
        /// Formats a field as the port checks above expect; an unknown instance or field key throws
        /// KeyNotFoundException and fails the test.
        /// </summary>
        private static string Port(clsInfMapping map, string instance, string field)
        {
            clsInfField f = map.Instances[instance].Fields[field];
            string text = f.PortType + " " + f.FullDataType;
            if (f.Expression.Length > 0) { text += " [" + f.DiagramExpression + "]"; }
            if (f.RefField.Length > 0) { text += " ref " + f.RefField; }
            return text;
        }

        /// <summary>
        /// Writes one line per mapping or mapplet, then one per instance and field beneath it, then
        /// its connectors, with mappings before mapplets in each folder; string comparison of two
        /// dumps therefore also checks the order of every collection.
        /// </summary>
        private static string Dump(clsInfFile file)
        {
            StringBuilder sb = new StringBuilder();
            foreach (clsInfRepository rep in file.Repositories.Values)
            {
                foreach (clsInfFolder fdr in rep.Folders.Values)
                {
                    foreach (clsInfMapping map in fdr.Mappings.Values.Concat(fdr.Mapplets.Values))
                    {
                        sb.AppendLine(string.Join("|", rep.Key, rep.ExportDate, fdr.Key, map.Key, map.IsMapplet));
                        foreach (clsInfInstance ins in map.Instances.Values)
                        {
                            sb.AppendLine(string.Join("|", ins.Key, ins.TransformationType, ins.TypeAbbreviation));
                            foreach (clsInfField f in ins.Fields.Values)
                            {
                                sb.AppendLine(string.Join("|", f.Key, f.FullName, f.PortType, f.FullDataType, f.Expression, f.RefField, f.RefSourceField, f.OutputGroup));
                            }
                        }
                        foreach (clsInfConnector c in map.Connectors)
                        {
                            sb.AppendLine(string.Join("|", c.FromInstanceKey, c.FromField, c.ToInstanceKey, c.ToField));
                        }
                    }
                }
            }
            return sb.ToString();
        }
    }
}
