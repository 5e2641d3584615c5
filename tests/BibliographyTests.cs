/*
 * Tests the bibliography XML that BibliographyExporter writes from CitationSource records. Each
 * test has Export write records to a temporary file, reads the file back into an XElement and
 * checks the result: which records appear, element order, how names nest, the month and LCID
 * chosen by culture, and the namespace declarations on the root. Every element is looked up in the
 * bibliography namespace B.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using BribeRia;
using BribeRia.OpenXml;
using Xunit;

namespace Security.Tests
{
    public class BibliographyTests
    {
        static readonly XNamespace B = "http://schemas.openxmlformats.org/officeDocument/2006/bibliography";

        /// <summary>
        /// Create takes a path, so Export writes through a real temporary file and deletes it
        /// before parsing the text it read back.
        /// </summary>
        static XElement Export(params CitationSource[] sources)
        {
            string path = Path.GetTempFileName();
            new BibliographyExporter().Create(path, sources);
            string xml = File.ReadAllText(path);
            File.Delete(path);
            return XElement.Parse(xml);
        }

        [Fact]
        public void ExportWritesEachDefinedRecordWithItsNamesNested()
        {
            // The record with Type "undefined" is expected to be left out, so Single below finds
            // only s1.
            XElement root = Export(
                new CitationSource { Id = "skip", Type = "undefined", Title = "Skipped" },
                new CitationSource { Id = "s1", Type = "Book", Title = "A Book", Pages = "1-9", PubDate = new DateTime(2001, 3, 4),
                    Authors = new[] { "Person:Smith,Jan", "Organisation:Acme", "Doe,John" },
                    Editor = new[] { "Jones,Ann", "Translator:Not,AnEditor" }, Translator = new[] { "Translator:Brun,Luc" } });

            XElement source = root.Elements(B + "Source").Single();
            // The nested Author element comes before Title and Pages, LCID follows SourceType, and
            // PubDate is split into Year, Month and Day at the end.
            Assert.Equal(new[] { "Tag", "SourceType", "LCID", "Guid", "Author", "Title", "Pages", "Year", "Month", "Day" },
                source.Elements().Select(e => e.Name.LocalName));
            // Guid is the record's Id in braces: Id "s1" becomes "{s1}".
            Assert.Equal("{s1}", source.Element(B + "Guid").Value);

            XElement names = source.Element(B + "Author");
            Assert.Equal(new[] { "Author", "Editor", "Translator" }, names.Elements().Select(e => e.Name.LocalName));
            XElement authors = names.Element(B + "Author");
            // Authors are split by prefix. "Organisation:Acme" goes to Corporate, while
            // "Person:Smith,Jan" and the unprefixed "Doe,John" both become Person entries in
            // NameList, in input order.
            Assert.Equal(new[] { "Corporate", "NameList" }, authors.Elements().Select(e => e.Name.LocalName));
            Assert.Equal("Acme", authors.Element(B + "Corporate").Value);
            // Each person's name is split at the comma into Last and then First, so "Smith,Jan"
            // gives Last Smith and First Jan.
            Assert.Equal(new[] { "Smith|Jan", "Doe|John" }, authors.Element(B + "NameList").Elements(B + "Person")
                .Select(p => p.Element(B + "Last").Value + "|" + p.Element(B + "First").Value));
            // Only Jones is expected under Editor: the editor entry prefixed "Translator:" is not
            // written there, and the Translator list holds only its own Brun.
            Assert.Equal(new[] { "Jones" }, names.Element(B + "Editor").Descendants(B + "Last").Select(e => e.Value));
            Assert.Equal(new[] { "Brun" }, names.Element(B + "Translator").Descendants(B + "Last").Select(e => e.Value));
        }

        [Fact]
        public void MonthIsNamedInTheRecordsCulture()
        {
            CultureInfo current = Thread.CurrentThread.CurrentCulture;
            // fr-FR is made the current culture so the fallback can be told apart from the
            // invariant culture: "mars" against "March".
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
            try
            {
                // An installed input language's culture is used (here the invariant one); any
                // other name falls back to the current culture.
                XElement root = Export(
                    new CitationSource { Id = "a", Type = "Book", CultureName = "", PubDate = new DateTime(2001, 3, 4) },
                    new CitationSource { Id = "b", Type = "Book", CultureName = "xx-XX", PubDate = new DateTime(2001, 3, 4) });
                // Record a, with the empty culture name, gets the invariant culture, so it has
                // "March" and LCID 127. Record b, with the unknown "xx-XX", falls back to the
                // current fr-FR culture and gets "mars" and LCID 1036.
                Assert.Equal(new[] { "March|127", "mars|1036" }, root.Elements(B + "Source")
                    .Select(s => s.Element(B + "Month").Value + "|" + s.Element(B + "LCID").Value));
            }
            finally
            {
                // The culture is restored in finally so that later tests on this thread do not run
                // under fr-FR.
                Thread.CurrentThread.CurrentCulture = current;
            }
        }

        [Fact]
        public void RootDeclaresTheNamespaceAsDefaultAndAsPrefixB()
        {
            // The quoted title checks that quote characters in a value come through writing and
            // parsing unchanged.
            XElement root = Export(new CitationSource { Id = "q", Type = "Book", Title = "Say \"hi\"" });
            Assert.Equal(B + "Sources", root.Name);
            // SelectedStyle is written as an empty attribute.
            Assert.Equal("", root.Attribute("SelectedStyle").Value);
            // The namespace is declared twice on the root, as the default namespace and bound to
            // prefix b, so both attributes are checked.
            Assert.Equal(B.NamespaceName, root.Attribute("xmlns").Value);
            Assert.Equal(B.NamespaceName, root.Attribute(XNamespace.Xmlns + "b").Value);
            Assert.Equal("Say \"hi\"", root.Element(B + "Source").Element(B + "Title").Value);
        }
    }
}
