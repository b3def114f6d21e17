// Fehlerweg des WebServiceManager, wenn kein Server antwortet: der einzige Transportfehler, den die Tests auf dem
// Geraet nicht erreichen. Seine Aufrufe mit Server gehen die Geraete-Tests auf denselben Wegen.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using WettbewerbPortable.Core.Model.Database;
using WettbewerbPortable.Core.Model.Entity;
using WettbewerbPortable.Core.Webservice;
using Xunit;

namespace WettbewerbPortable.Tests
{
    [Collection(ServerCollection.Name)]
    public class WebServiceManagerTests
    {
        private readonly ServerFixture _server;

        public WebServiceManagerTests(ServerFixture server)
        {
            _server = server;
            // Neue Client-Datenbank: der WebServiceManager liest die Serveradresse aus ihrer Einstellung.
            TestUmgebung.NeueDatenbank();
            PlattformAuswahlSingleton.Instance.Client = true;
            var datenbank = new DatenbankManager();
            datenbank.DatenbankErstellenQuery();
            datenbank.InitDatabase();
        }

        /// <summary>Startet einen Aufruf und wartet auf sein Ergebnis-Ereignis; sein Fehler-Ereignis wird zur Ausnahme.</summary>
        private static async Task<T> Warten<T>(Action<Action<T>> ergebnis, Action<Action<string>> fehler, Action aufruf)
        {
            var antwort = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            ergebnis(wert => antwort.TrySetResult(wert));
            fehler(meldung => antwort.TrySetException(new Exception(meldung)));
            aufruf();
            return await antwort.Task.WaitAsync(TimeSpan.FromSeconds(30));
        }

        [Fact]
        public async Task OhneServerMeldetWebServiceManagerEinenFehler()
        {
            HttpClient.DefaultProxy = new WebProxy("http://localhost:" + ServerFixture.FreierPort());
            try
            {
                var ws = new WebServiceManager();
                var fehler = await Assert.ThrowsAsync<Exception>(() => Warten<List<Region>>(
                    e => ws.AlleVerfuegbarenRegionenGeholt += e, f => ws.FehlerBeiAlleVerfuegbarenRegionenGeholt += f, ws.AlleVerfuegbareRegionenHolen));
                Assert.StartsWith("Es konnten keine Regionen ermittelt werden!", fehler.Message);
            }
            finally
            {
                HttpClient.DefaultProxy = new WebProxy(_server.ProxyUrl);
            }
        }
    }
}
