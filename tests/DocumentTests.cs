/*
 * Checks that a Document holding one entity of each listed type round-trips through XmlSerializer.
 * The test writes the document, reads it back and writes it again, then compares the two XML
 * strings. It also checks each entity's runtime type, some CitationSource values and the header.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using BribeRia;
using Xunit;

namespace Security.Tests
{
    public class DocumentTests
    {
        static string Write(Document document)
        {
            StringWriter writer = new StringWriter();
            new XmlSerializer(typeof(Document)).Serialize(writer, document);
            return writer.ToString();
        }

        [Fact]
        public void DocumentWithEveryEntityTypeRoundTrips()
        {
            Entity[] entities = new Entity[] {
                new GenCon(), new TableRow(), new TextEntity { Text = "text" }, new Paragraph(),
                new TableColumn(), new Notes(), new Reference(), new Number(), new BulletParagraph(),
                new InformationField(), new DocumentTable(), new Chart(), new DocumentSection(), new DocumentHeader(),
                new CitationSource { Id = "src1", Type = "Book", Title = "A Title",
                    Authors = new[] { "Person:Smith,Jan", "Organisation:Acme" },
                    PubDate = new DateTime(2001, 3, 4), AccessDate = new DateTime(2002, 5, 6) } };
            // The 15 entities get Ids e0 to e14 in order.
            for (int i = 0; i < entities.Length; i++)
                entities[i].Id = "e" + i;
            Document document = new Document {
                Id = "doc", Entities = entities, CultureName = "en-GB",
                Header = new DocumentHeader { Id = "head" },
                Properties = new DocumentProperties { Title = "Doc title" } };

            string xml = Write(document);
            Document read = (Document)new XmlSerializer(typeof(Document)).Deserialize(new StringReader(xml));

            // Comparing the second write with the first catches any written value that is lost or
            // changed on reading.
            Assert.Equal(xml, Write(read));
            for (int i = 0; i < entities.Length; i++)
                Assert.IsType(entities[i].GetType(), read.Entities[i]);
            // Index 14 is the CitationSource, the last of the 15 entities.
            CitationSource source = (CitationSource)read.Entities[14];
            Assert.Equal(new[] { "Person:Smith,Jan", "Organisation:Acme" }, source.Authors);
            Assert.Equal(new DateTime(2001, 3, 4), source.PubDate);
            Assert.Equal("head", read.Header.Id);
        }
    }
}
