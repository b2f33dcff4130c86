// The start of the stand-in servers (not a stand-in itself): standin <name> [config]. It reads the
// appSettings of host/App.config (or of the config file given), starts the stand-in named, prints
// what it receives, and passes each typed line to it ("stop" ends).
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Stubs.Start
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Type[] tipos = typeof(IStandIn).Assembly.GetTypes()
                .Where(t => typeof(IStandIn).IsAssignableFrom(t) && t.GetCustomAttribute<StandInAttribute>() != null).ToArray();
            string nomes = string.Join(", ", tipos.Select(t => t.GetCustomAttribute<StandInAttribute>().Name).OrderBy(n => n));
            if (args.Length == 0)
            {
                Console.Error.WriteLine("standin <name> [config]: " + nomes);
                return 2;
            }
            Type tipo = tipos.FirstOrDefault(t => string.Equals(t.GetCustomAttribute<StandInAttribute>().Name, args[0], StringComparison.OrdinalIgnoreCase));
            if (tipo == null)
            {
                Console.Error.WriteLine("standin: no stand-in " + args[0] + " (" + nomes + ")");
                return 2;
            }
            string config = args.Length > 1 ? args[1] : Path.Combine("host", "App.config");
            var settings = new NameValueCollection();
            foreach (XElement e in XDocument.Load(config).Descendants("appSettings").Elements("add"))
                settings[(string)e.Attribute("key")] = (string)e.Attribute("value");

            TextWriter log = TextWriter.Synchronized(Console.Out);
            IStandIn servidor;
            try
            {
                servidor = (IStandIn)Activator.CreateInstance(tipo, settings, log);
            }
            catch (TargetInvocationException ex)
            {
                Console.Error.WriteLine("standin: " + args[0] + " did not start: " + ex.InnerException.Message);
                return 1;
            }
            using (servidor)
            {
                log.WriteLine(args[0] + " listening at " + servidor.Url);
                string linha;
                while ((linha = Console.ReadLine()) != null && !linha.Trim().Equals("stop", StringComparison.OrdinalIgnoreCase))
                    if (linha.Trim().Length > 0)
                        log.WriteLine(servidor.Comando(linha.Trim()));
            }
            return 0;
        }
    }
}
