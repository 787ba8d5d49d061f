// Stand-in for Visio: the stand-in's own XML file form for drawings and stencils.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Microsoft.Office.Interop.Visio
{
    /// <summary>
    /// Reads and writes a document as XML:
    /// &lt;VisioDocument PrintLandscape PrintFitOnPages PrintPagesAcross PrintPagesDown&gt;
    /// &lt;Masters&gt;&lt;Master Name&gt;&lt;Shape/&gt;&lt;/Master&gt;&lt;/Masters&gt;
    /// &lt;Pages&gt;&lt;Page Name&gt;&lt;PageSheet/&gt;&lt;Shape/&gt;...&lt;/Page&gt;&lt;/Pages&gt;
    /// &lt;SolutionXML Name&gt;escaped XML text&lt;/SolutionXML&gt;&lt;/VisioDocument&gt;.
    /// A stencil is the same with masters only. Line breaks in texts are written as character
    /// references so they come back exactly.
    /// </summary>
    internal static class DocumentFile
    {
        internal static void Write(Document document, string path)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.NewLineHandling = NewLineHandling.Entitize;
            settings.Encoding = new UTF8Encoding(false);
            using (Stream stream = File.Create(path))
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("VisioDocument");
                writer.WriteAttributeString("PrintLandscape", document.PrintLandscape ? "1" : "0");
                writer.WriteAttributeString("PrintFitOnPages", document.PrintFitOnPages ? "1" : "0");
                writer.WriteAttributeString("PrintPagesAcross", document.PrintPagesAcross.ToString());
                writer.WriteAttributeString("PrintPagesDown", document.PrintPagesDown.ToString());

                writer.WriteStartElement("Masters");
                foreach (Master master in document.Masters.Items)
                {
                    writer.WriteStartElement("Master");
                    writer.WriteAttributeString("Name", master.Name);
                    master.Shape.Write(writer, "Shape");
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

                writer.WriteStartElement("Pages");
                foreach (Page page in document.Pages.Items)
                {
                    writer.WriteStartElement("Page");
                    writer.WriteAttributeString("Name", page.Name);
                    page.PageSheet.Write(writer, "PageSheet");
                    foreach (Shape shape in page.ShapeList) { shape.Write(writer, "Shape"); }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

                foreach (KeyValuePair<string, string> element in document.SolutionXmlElements)
                {
                    writer.WriteStartElement("SolutionXML");
                    writer.WriteAttributeString("Name", element.Key);
                    writer.WriteString(element.Value);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
        }

        internal static Document Read(Application application, string path)
        {
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            xml.PreserveWhitespace = true;
            using (Stream stream = File.OpenRead(path))
            {
                xml.Load(stream);
            }
            XmlElement root = xml.DocumentElement;

            Document document = new Document(application, path);
            document.PrintLandscape = root.GetAttribute("PrintLandscape") == "1";
            document.PrintFitOnPages = root.GetAttribute("PrintFitOnPages") == "1";
            if (root.HasAttribute("PrintPagesAcross")) { document.PrintPagesAcross = int.Parse(root.GetAttribute("PrintPagesAcross")); }
            if (root.HasAttribute("PrintPagesDown")) { document.PrintPagesDown = int.Parse(root.GetAttribute("PrintPagesDown")); }

            List<Tuple<Shape, string, int, string>> glues = new List<Tuple<Shape, string, int, string>>();
            foreach (XmlElement masterElement in root.SelectNodes("Masters/Master"))
            {
                Shape shape = new Shape(null, null);
                shape.Read((XmlElement)masterElement.SelectSingleNode("Shape"), null, glues);
                document.Masters.Add(new Master(masterElement.GetAttribute("Name"), shape));
            }

            foreach (XmlElement pageElement in root.SelectNodes("Pages/Page"))
            {
                Page page = document.Pages.AddEmptyPage();
                page.Name = pageElement.GetAttribute("Name");
                XmlElement pageSheetElement = (XmlElement)pageElement.SelectSingleNode("PageSheet");
                if (pageSheetElement != null) { page.PageSheet.Read(pageSheetElement, null, glues); }
                glues.Clear();
                foreach (XmlElement shapeElement in pageElement.SelectNodes("Shape"))
                {
                    Shape shape = new Shape(page, null);
                    shape.Read(shapeElement, document.Masters, glues);
                    page.AddLoadedShape(shape);
                }
                foreach (Tuple<Shape, string, int, string> glue in glues)
                {
                    glue.Item1.Glue(glue.Item2, page.FindById(glue.Item3).get_CellsU(glue.Item4));
                }
            }

            foreach (XmlElement solutionElement in root.SelectNodes("SolutionXML"))
            {
                document.set_SolutionXMLElement(solutionElement.GetAttribute("Name"), solutionElement.InnerText);
            }
            return document;
        }
    }
}
