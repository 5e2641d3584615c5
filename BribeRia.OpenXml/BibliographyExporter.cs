/*
 * Writes citation sources to a file as Office bibliography XML. Create builds the whole tree in
 * the shared xmlDoc field: one b:Source per citation whose Type is not "Undefined", filled through
 * the AppendElement helpers and the author, editor and translator helpers. Author, editor and
 * translator strings may carry a "Type:" prefix before the first colon, which decides which helper
 * takes them. After the tree is built, Create serializes it and patches the text with string
 * replacements before writing the file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace BribeRia.OpenXml
{
    public class BibliographyExporter
    {
        private string nameSpaceUri = "http://schemas.openxmlformats.org/officeDocument/2006/bibliography";
        /// <summary>
        /// The value opens with a quote, so once the escaped quotes are restored the attribute
        /// closes empty and the rest of the value reads as a second namespace declaration on the
        /// root.
        /// </summary>
        private string selectedStyle = "\" xmlns:b=\"http://schemas.openxmlformats.org/officeDocument/2006/bibliography";
        /// <summary>
        /// Every element in the output is created from this one document, so Create and all helpers
        /// share it.
        /// </summary>
        private XmlDocument xmlDoc = new XmlDocument();

        public BibliographyExporter()
        {

        }

        public void Create(string pathName, CitationSource[] citationSources)
        {
            // The empty encoding argument leaves the encoding attribute out of the declaration.
            XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "", null);
            xmlDoc.AppendChild(xmldecl);
            // Creating the root with prefix "b" and the namespace puts an xmlns:b declaration on
            // it; children use the same prefix and namespace, so they add no declarations of their
            // own.
            XmlElement root = xmlDoc.CreateElement("b:Sources", nameSpaceUri);
            xmlDoc.AppendChild(root);
            XmlAttribute att = xmlDoc.CreateAttribute("SelectedStyle");
            att.Value = selectedStyle;
            root.Attributes.Append(att);

            foreach (CitationSource citationSource in citationSources)
            {
                if (!citationSource.Type.Equals("Undefined", StringComparison.OrdinalIgnoreCase))
                {
                    CultureInfo culture = GetCulture(citationSource.CultureName);
                    // Its elements come in a fixed order, with optional fields dropped when empty.
                    // For example, an Id of "abc" gives Tag "abc" and Guid "{abc}".
                    XmlElement source = AppendElement("b:Source", root);
                    AppendElement("b:Tag", citationSource.Id, source);
                    AppendElement("b:SourceType", citationSource.Type, source);
                    // The culture's LCID is written as a number, e.g. 1033 for en-US.
                    AppendElement("b:LCID", culture.LCID.ToString(), source);
                    AppendElement("b:Guid", "{" + citationSource.Id + "}", source);
                    // The outer b:Author is always written, even with no names. It holds the inner
                    // b:Author list plus the b:Editor and b:Translator elements, which are also
                    // always present.
                    XmlElement authorsList = AppendElement("b:Author", source);
                    XmlElement authors = AppendElement("b:Author", authorsList);
                    // Corporate authors are added first, so any b:Corporate elements come before
                    // the person b:NameList. Both helpers scan the same array and each takes only
                    // its own type.
                    AddCorporateAuthors(citationSource.Authors, authors);
                    AddPersonAuthors(citationSource.Authors, authors);
                    XmlElement editorList = AppendElement("b:Editor", authorsList);
                    AddEditors(citationSource.Editor, editorList);
                    XmlElement translatorList = AppendElement("b:Translator", authorsList);
                    AddTranslators(citationSource.Translator, translatorList);
                    AppendElement("b:Title", citationSource.Title, source);
                    AppendElement("b:ShortTitle", citationSource.SubTitle, source);
                    AppendElement("b:Pages", citationSource.Pages, source);
                    AppendElement("b:Volume", citationSource.Volume, source);
                    AppendElement("b:Edition", citationSource.Edition, source);
                    AppendElement("b:Publisher", citationSource.Publisher, source);
                    AppendElement("b:StandardNumber", citationSource.PubId, source);
                    AppendElement("b:City", citationSource.PubPlace, source);
                    AppendElement("b:Year", citationSource.PubDate.Year.ToString(), source);
                    // The month name is localized by the source's culture, e.g. March under de-DE
                    // gives "März". Year and day are plain numbers.
                    string month = culture.DateTimeFormat.GetMonthName(citationSource.PubDate.Month);
                    AppendElement("b:Month", month, source);
                    AppendElement("b:Day", citationSource.PubDate.Day.ToString(), source);
                    AppendElement("b:Comment", citationSource.Comment, source);
                }
            }

            string output = xmlDoc.OuterXml;
            // Turns the escaped quotes of selectedStyle back into real ones. This also unescapes
            // every &quot; in text content.
            output = output.Replace("&quot;", "\"");
            output = output.Replace("xmlns:b=\"" + nameSpaceUri, "xmlns=\"" + nameSpaceUri);
            // The replacement above also rewrote the xmlns:b that the &quot; one had just exposed
            // after SelectedStyle. This puts it back, so the root ends up declaring the bibliography
            // namespace both as default and as prefix "b". The three replacements must stay in this
            // order.
            output = output.Replace("SelectedStyle=\"\" xmlns=", "SelectedStyle=\"\" xmlns:b=");

            // The patched string is written as is, so the file matches the replaced text rather
            // than the document tree.
            File.WriteAllText(pathName, output);
        }


        /// <summary>
        /// An entry with no colon counts as a person. An entry like "Organisation:Acme" is skipped
        /// here. The NameList is created only on the first match, so no empty list is written.
        /// </summary>
        private void AddPersonAuthors(string[] authors, XmlElement parent)
        {
            if (authors != null)
            {
                XmlElement personAuthorsList = null;
                foreach (string author in authors)
                {
                    string name = author;
                    string type = "Person";
                    int ix = author.IndexOf(':');
                    if (ix != -1)
                    {
                        type = author.Substring(0, ix);
                        name = author.Remove(0, ix + 1);
                    }
                    if (type.Equals("Person"))
                    {
                        if (personAuthorsList == null)
                        {
                            personAuthorsList = AppendElement("b:NameList", parent);
                        }
                        AddPersonAuthor(name, personAuthorsList);
                    }
                }
            }
        }

        /// <summary>
        /// Splits on commas into last and first name. "Smith,John" gives Last "Smith" and First
        /// "John". "Smith, John" keeps the leading space in " John". Parts after the second are
        /// dropped. With no comma, an empty b:First is still written.
        /// </summary>
        private void AddPersonAuthor(string authorName, XmlElement parent)
        {
            string[] lastAndFirst = authorName.Split(',');
            XmlElement person = AppendElement("b:Person", parent);
            AppendElement("b:Last", lastAndFirst[0], person);
            if(lastAndFirst.Length > 1)
                AppendElement("b:First", lastAndFirst[1], person);
            else
                AppendElement("b:First", person);
        }

        /// <summary>
        /// Only entries with the exact, case-sensitive prefix "Organisation" are taken. The text
        /// after the first colon becomes the b:Corporate value.
        /// </summary>
        private void AddCorporateAuthors(string[] authors, XmlElement parent)
        {
            if (authors != null)
            {
                foreach (string author in authors)
                {
                    string name = author;
                    string type = "Person";
                    int ix = author.IndexOf(':');
                    if (ix != -1)
                    {
                        type = author.Substring(0, ix);
                        name = author.Remove(0, ix + 1);
                    }
                    if (type.Equals("Organisation"))
                    {
                        AddCorporateAuthor(name, parent);
                    }
                }
            }
        }

        private void AddCorporateAuthor(string authorName, XmlElement parent)
        {
            AppendElement("b:Corporate", authorName, parent);
        }

        /// <summary>
        /// An unprefixed entry counts as an editor, and entries with any other prefix are ignored.
        /// Matching names get the same Last and First split as person authors.
        /// </summary>
        private void AddEditors(string[] editors, XmlElement parent)
        {
            if (editors != null)
            {
                XmlElement editorsList = null;
                foreach (string editor in editors)
                {
                    string name = editor;
                    string type = "Editor";
                    int ix = editor.IndexOf(':');
                    if (ix != -1)
                    {
                        type = editor.Substring(0, ix);
                        name = editor.Remove(0, ix + 1);
                    }
                    if (type.Equals("Editor"))
                    {
                        if (editorsList == null)
                        {
                            editorsList = AppendElement("b:NameList", parent);
                        }
                        AddPersonAuthor(name, editorsList);
                    }
                }
            }
        }

        /// <summary>
        /// Works like AddEditors, but the default and matched type is "Translator".
        /// </summary>
        private void AddTranslators(string[] translators, XmlElement parent)
        {
            if (translators != null)
            {
                XmlElement translatorsList = null;
                foreach (string translator in translators)
                {
                    string name = translator;
                    string type = "Translator";
                    int ix = translator.IndexOf(':');
                    if (ix != -1)
                    {
                        type = translator.Substring(0, ix);
                        name = translator.Remove(0, ix + 1);
                    }
                    if (type.Equals("Translator"))
                    {
                        if (translatorsList == null)
                        {
                            translatorsList = AppendElement("b:NameList", parent);
                        }
                        AddPersonAuthor(name, translatorsList);
                    }
                }
            }
        }

        /// <summary>
        /// Always appends, so the element is written even if it stays empty.
        /// </summary>
        private XmlElement AppendElement(string qualifiedName, XmlElement parent)
        {
            XmlElement newElement = xmlDoc.CreateElement(qualifiedName, nameSpaceUri);
            parent.AppendChild(newElement);
            return newElement;
        }

        /// <summary>
        /// Null or empty values add nothing, which is how optional fields disappear from the
        /// output.
        /// </summary>
        private void AppendElement(string qualifiedName, string value, XmlElement parent)
        {
            if (!String.IsNullOrEmpty(value))
            {
                XmlElement newElement = xmlDoc.CreateElement(qualifiedName, nameSpaceUri);
                newElement.InnerText = value;
                parent.AppendChild(newElement);
            }
        }

        /// <summary>
        /// Compares the name, case-sensitively, against the cultures of the installed input
        /// languages. A null, unknown or differently cased name falls back to the current culture,
        /// which then drives both the LCID and the month name.
        /// </summary>
        private CultureInfo GetCulture(string cultureName)
        {
            foreach (InputLanguage inputLanguage in InputLanguage.InstalledInputLanguages)
            {
                if (inputLanguage.Culture.Name.Equals(cultureName))
                {
                    return inputLanguage.Culture;
                }
            }
            return CultureInfo.CurrentCulture;
        }

    }
}
