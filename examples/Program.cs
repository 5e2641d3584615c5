using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Xml.Serialization;

namespace BribeRia.Examples
{
    /// <summary>
    /// Drives each library as its host would; the first argument names the library.
    /// </summary>
    static class Program
    {
        static Document ReadDocument(string path)
        {
            using (Stream stream = File.OpenRead(path))
                return (Document)new XmlSerializer(typeof(Document)).Deserialize(stream);
        }

        static void AddCitationSources(Entity[] entities, List<CitationSource> sources)
        {
            foreach (Entity entity in entities ?? new Entity[0])
            {
                if (entity is CitationSource)
                    sources.Add((CitationSource)entity);
                AddCitationSources(entity.Entities, sources);
            }
        }

        static void PrintBitmap(string what, Bitmap bitmap)
        {
            Console.WriteLine(what + ": " + bitmap.Width + "x" + bitmap.Height + ", pixel (0,0) " + bitmap.GetPixel(0, 0)
                + ", pixel (1,1) " + bitmap.GetPixel(1, 1));
        }

        [STAThread]
        static int Main(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
                case "document":
                    Document document = ReadDocument(args[1]);
                    using (Stream stream = File.Create(args[2]))
                        new XmlSerializer(typeof(Document)).Serialize(stream, document);
                    Console.WriteLine("wrote " + args[2]);
                    return 0;
                case "bibliography":
                    List<CitationSource> sources = new List<CitationSource>();
                    AddCitationSources(ReadDocument(args[1]).Entities, sources);
                    new BribeRia.OpenXml.BibliographyExporter().Create(args[2], sources.ToArray());
                    Console.WriteLine("exported " + sources.Count + " citation sources to " + args[2]);
                    return 0;
                case "resources":
                    BribeRia.Resources.BitmapResourceRepository repository = new BribeRia.Resources.BitmapResourceRepository();
                    foreach (string size in new[] { repository.SIZE16x16, repository.SIZE48x16 })
                        foreach (bool transparent in new[] { false, true })
                            PrintBitmap("Get " + size + (transparent ? " transparent" : ""), repository.Get(args[1], size, transparent));
                    PrintBitmap("GetBitmap", repository.GetBitmap(Color.Red, 4, 4, PixelFormat.Format32bppArgb));
                    PrintBitmap("GetBorderedBitmap", repository.GetBorderedBitmap(Color.Red, 4, 4, PixelFormat.Format32bppArgb, Color.Blue, 1));
                    Console.WriteLine("GetCursor: " + repository.GetCursor(Path.ChangeExtension(args[1], ".cur")).Size);
                    Console.WriteLine("Get of an empty name: " + (repository.Get("", repository.SIZE16x16, false) == null ? "null" : "a bitmap"));
                    Console.WriteLine("Get of size 32x32: " + (repository.Get(args[1], "32x32", false) == null ? "null" : "a bitmap"));
                    return 0;
            }
            Console.WriteLine("usage: Example.exe document <in.xml> <out.xml> | bibliography <document.xml> <sources.xml> | resources <file>");
            return 1;
        }
    }
}
