// Replacement of the central contest server (stubs/WettbewerbService): a console program answering SOAP 1.1
// for the contract WettbewerbService/WebServiceTestSoap.cs on a loopback port, with its database in a data folder.
//   dotnet run --project stubs/WettbewerbService -- <port> <datenordner>
// The app reaches it through http_proxy=http://<loopback>:<port>: requests then arrive with the client's full
// server URL as target (host and path are not checked), and every POST is a SOAP call. The body element names
// the operation (Operationen.cs maps it to the core); parameters and results travel as the client's
// XmlSerializer writes them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using WettbewerbPortable.Core.CoreInterfaces;
using WettbewerbPortable.Core.Helper;
using WettbewerbPortable.Core.Model.Database;
using WettbewerbPortable.Core.WettbewerbService;

namespace WettbewerbService
{
    public static class Program
    {
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly string VertragNs = typeof(WebServiceTestSoap).GetCustomAttribute<ServiceContractAttribute>().Namespace;
        private static readonly object Sperre = new object();
        private static Dictionary<string, (XmlSerializer Anfrage, XmlSerializer Antwort)> _serialisierer;
        private static Operationen _operationen;
        private static ICoreLogger _logger;

        public static int Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out var port))
            {
                Console.Error.WriteLine("Aufruf: WettbewerbService <port> <datenordner>");
                return 2;
            }
            var datenOrdner = Path.GetFullPath(args[1]);
            Directory.CreateDirectory(datenOrdner);

            // The core's process-wide settings, before any repository exists: logger, server mode, database file.
            var loggerFabrik = new KonsolenLogger("WettbewerbService", datenOrdner);
            PlattformLoggerAuswahlSingleton.Instance.CoreLoggerFabrik = loggerFabrik;
            PlattformAuswahlSingleton.Instance.Client = false;
            var datenbank = Path.Combine(datenOrdner, "wettbewerbsserver.db3");
            var neu = !File.Exists(datenbank);
            PlattformAuswahlSingleton.Instance.ConnectionString = datenbank;
            var manager = new DatenbankManager();
            if (neu) manager.DatenbankErstellenQuery();
            if (!manager.InitDatabase()) Console.Error.WriteLine("DatenbankManager.InitDatabase meldet einen Fehler");

            _logger = loggerFabrik;
            _operationen = new Operationen(datenOrdner, loggerFabrik.LoggerErzeugen(nameof(Operationen)));
            _serialisierer = SerialisiererAusVertrag();

            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            builder.WebHost.ConfigureKestrel(o => o.Listen(IPAddress.Loopback, port));
            var app = builder.Build();
            app.Run(Beantworten);
            app.Start();
            Console.WriteLine($"WettbewerbService hört auf http://localhost:{port}/ (Daten: {datenOrdner})");
            app.WaitForShutdown();
            return 0;
        }

        /// <summary>
        /// One serializer pair per operation of the contract, built as WCF's XmlSerializerFormat builds them:
        /// wrapper element = operation name (reply: name + "Response"), members = the Begin method's parameters
        /// (reply: name + "Result" of the End method's type), all in the contract namespace.
        /// </summary>
        private static Dictionary<string, (XmlSerializer, XmlSerializer)> SerialisiererAusVertrag()
        {
            var importer = new XmlReflectionImporter(VertragNs);
            var namen = new List<string>();
            var mappings = new List<XmlMapping>();
            foreach (var begin in typeof(WebServiceTestSoap).GetMethods().Where(m => m.Name.StartsWith("Begin")))
            {
                var name = begin.Name.Substring("Begin".Length);
                var parameter = begin.GetParameters().SkipLast(2)
                    .Select(p => new XmlReflectionMember { MemberName = p.Name, MemberType = p.ParameterType }).ToArray();
                var ergebnis = new XmlReflectionMember
                    { MemberName = name + "Result", MemberType = typeof(WebServiceTestSoap).GetMethod("End" + name).ReturnType };
                var anfrage = importer.ImportMembersMapping(name, VertragNs, parameter, true);
                var antwort = importer.ImportMembersMapping(name + "Response", VertragNs, new[] { ergebnis }, true);
                anfrage.SetKey(name);
                antwort.SetKey(name + "Response");
                namen.Add(name);
                mappings.Add(anfrage);
                mappings.Add(antwort);
            }
            var serialisierer = XmlSerializer.FromMappings(mappings.ToArray());
            return namen.Select((name, i) => (name, i))
                .ToDictionary(x => x.name, x => (serialisierer[2 * x.i], serialisierer[2 * x.i + 1]));
        }

        private static async Task Beantworten(HttpContext kontext)
        {
            var anfrage = new MemoryStream();
            await kontext.Request.Body.CopyToAsync(anfrage);
            anfrage.Position = 0;
            byte[] antwort;
            try
            {
                antwort = Aufrufen(anfrage);
            }
            catch (Exception ex)
            {
                _logger.LogError("SOAP-Anfrage fehlgeschlagen: " + ex);
                kontext.Response.StatusCode = 500;
                antwort = Umschlag(w =>
                {
                    w.WriteStartElement("soap", "Fault", SoapNs);
                    w.WriteElementString("faultcode", "soap:Server");
                    w.WriteElementString("faultstring", (ex.InnerException ?? ex).Message);
                    w.WriteEndElement();
                });
            }
            kontext.Response.ContentType = "text/xml; charset=utf-8";
            kontext.Response.ContentLength = antwort.Length;
            await kontext.Response.Body.WriteAsync(antwort);
        }

        /// <summary>Reads the operation and its parameters from the SOAP body, runs it, returns the reply envelope.</summary>
        private static byte[] Aufrufen(Stream anfrage)
        {
            using var leser = XmlReader.Create(anfrage, new XmlReaderSettings { IgnoreWhitespace = true, IgnoreComments = true });
            if (!leser.ReadToFollowing("Body", SoapNs) || !leser.Read() || leser.NodeType != XmlNodeType.Element)
                throw new InvalidOperationException("Kein SOAP-Body mit Operation");
            var name = leser.LocalName;
            if (leser.NamespaceURI != VertragNs || !_serialisierer.TryGetValue(name, out var serialisierer)
                || !_operationen.Tabelle.TryGetValue(name, out var operation))
                throw new InvalidOperationException($"Unbekannte Operation {{{leser.NamespaceURI}}}{name}");

            var parameter = (object[])serialisierer.Anfrage.Deserialize(leser);
            object ergebnis;
            lock (Sperre)
            {
                _logger.LogInfo("Operation " + name);
                ergebnis = operation(parameter);
            }
            return Umschlag(w => serialisierer.Antwort.Serialize(w, new[] { ergebnis }));
        }

        private static byte[] Umschlag(Action<XmlWriter> inhalt)
        {
            var puffer = new MemoryStream();
            using (var w = XmlWriter.Create(puffer, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartDocument();
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteStartElement("soap", "Body", SoapNs);
                inhalt(w);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return puffer.ToArray();
        }
    }

    /// <summary>The core's logger inside the server: Info and above to the console.</summary>
    internal sealed class KonsolenLogger : ICoreLoggerFabrik, ICoreLogger
    {
        private readonly string _name;

        public KonsolenLogger(string name, string verzeichnis)
        {
            _name = name;
            LoggingVerzeichnis = verzeichnis;
        }

        public string LoggingVerzeichnis { get; }
        public ICoreLogger LoggerErzeugen(string loggerName) => new KonsolenLogger(loggerName, LoggingVerzeichnis);
        public void LogTrace(string message) { }
        public void LogDebug(string message) { }
        public void LogInfo(string message) => Schreiben("INFO", message);
        public void LogWarn(string message) => Schreiben("WARN", message);
        public void LogError(string message) => Schreiben("ERROR", message);
        public void LogFatal(string message) => Schreiben("FATAL", message);
        private void Schreiben(string stufe, string message) => Console.WriteLine($"{DateTime.Now:HH:mm:ss} {stufe} {_name}: {message}");
    }
}
