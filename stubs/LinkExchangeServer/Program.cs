// Stand-in for the link-exchange web service (the real one can't be had here). Starts an HTTP
// server on 127.0.0.1 that answers the client's API calls from its own in-memory state, seeded
// from seed.json (other users and their sites).
//   mono LinkExchangeServer.exe [--url http://127.0.0.1:18780/] [--seed seed.json]
using System;
using System.IO;

namespace LinkExchangeServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string url = "http://127.0.0.1:18780/";
            string seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--url") url = args[i + 1];
                else if (args[i] == "--seed") seed = args[i + 1];
            }
            var store = File.Exists(seed) ? Store.Load(seed) : new Store();
            var server = new ApiServer(store);
            server.Start(url);
            Console.WriteLine("link-exchange service stand-in listening on " + url);
            server.Wait();
        }
    }
}
