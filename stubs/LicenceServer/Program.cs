// Stand-in for the BribeRia licence server, which is not part of this product's sources. It
// listens on the prefix given (by default http://127.0.0.1:8642/) and refuses every request
// with HTTP 403, so no product key is ever granted.
using System;
using System.Net;

namespace BribeRia.Stubs.LicenceServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(args.Length > 0 ? args[0] : "http://127.0.0.1:8642/");
            listener.Start();
            Console.WriteLine("licence server stand-in listening; every request is refused");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                Console.WriteLine("refused " + context.Request.HttpMethod + " " + context.Request.Url);
                context.Response.StatusCode = 403;
                context.Response.Close();
            }
        }
    }
}
