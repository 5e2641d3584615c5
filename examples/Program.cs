using System;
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
            }
            Console.WriteLine("usage: Example.exe document <in.xml> <out.xml>");
            return 1;
        }
    }
}
