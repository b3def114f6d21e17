namespace WettbewerbPortable.Core.WettbewerbService {
    using System.Diagnostics.CodeAnalysis;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://competition-service.example/WettbewerbService.asmx", ConfigurationName="WettbewerbService.WebServiceTestSoap")]
    public interface WebServiceTestSoap {
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://competition-service.example/WettbewerbService.asmx/HelloWorld", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginHelloWorld(System.AsyncCallback callback, object asyncState);

        string EndHelloWorld(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://competition-service.example/WettbewerbService.asmx/AlleWettbewerbeFuerRegionHolen" +
            "", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginAlleWettbewerbeFuerRegionHolen(int regionNummer, System.AsyncCallback callback, object asyncState);

        WettbewerbPortable.Core.WettbewerbService.Wettbewerb[] EndAlleWettbewerbeFuerRegionHolen(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://competition-service.example/WettbewerbService.asmx/AlleVerfuegbareRegionenHolen" +
            "", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginAlleVerfuegbareRegionenHolen(System.AsyncCallback callback, object asyncState);

        WettbewerbPortable.Core.WettbewerbService.Region[] EndAlleVerfuegbareRegionenHolen(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://competition-service.example/WettbewerbService.asmx/AlleVerfuegbareWettbewerbeFue" +
            "rRegionHolen", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginAlleVerfuegbareWettbewerbeFuerRegionHolen(int regionNummer, System.AsyncCallback callback, object asyncState);

        WettbewerbPortable.Core.WettbewerbService.Wettbewerb[] EndAlleVerfuegbareWettbewerbeFuerRegionHolen(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://competition-service.example/WettbewerbService.asmx/AnmeldungFuerRegionAusfue" +
            "hren", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginAnmeldungFuerRegionAusfuehren(string passwort, int regionNummer, System.AsyncCallback callback, object asyncState);

        bool EndAnmeldungFuerRegionAusfuehren(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://competition-service.example/WettbewerbService.asmx/GeraetRegistrieren", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginGeraetRegistrieren(WettbewerbPortable.Core.WettbewerbService.Anmeldung anmeldung, System.AsyncCallback callback, object asyncState);

        bool EndGeraetRegistrieren(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://competition-service.example/WettbewerbService.asmx/RegionAktualisieren", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginRegionAktualisieren(WettbewerbPortable.Core.WettbewerbService.Region region, System.AsyncCallback callback, object asyncState);

        int EndRegionAktualisieren(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://competition-service.example/WettbewerbService.asmx/RegionHolen", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginRegionHolen(int regionNummer, System.AsyncCallback callback, object asyncState);

        WettbewerbPortable.Core.WettbewerbService.Region EndRegionHolen(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://competition-service.example/WettbewerbService.asmx/TeilnehmerAktualisieren" +
            "", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginTeilnehmerAktualisieren(WettbewerbPortable.Core.WettbewerbService.Teilnehmer teilnehmer, WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState);

        int EndTeilnehmerAktualisieren(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://competition-service.example/WettbewerbService.asmx/TeilnehmerErstellen", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginTeilnehmerErstellen(WettbewerbPortable.Core.WettbewerbService.Teilnehmer teilnehmer, WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState);

        int EndTeilnehmerErstellen(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://competition-service.example/WettbewerbService.asmx/TeilnehmerLoeschen", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginTeilnehmerLoeschen(WettbewerbPortable.Core.WettbewerbService.Teilnehmer teilnehmer, WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState);

        int EndTeilnehmerLoeschen(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://competition-service.example/WettbewerbService.asmx/TierbewertungenErstellen", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginTierbewertungenErstellen(WettbewerbPortable.Core.WettbewerbService.Tierbewertung[] tierListe, System.AsyncCallback callback, object asyncState);

        bool EndTierbewertungenErstellen(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://competition-service.example/WettbewerbService.asmx/VergleichsbewerterAktual" +
            "isieren", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginVergleichsbewerterAktualisieren(WettbewerbPortable.Core.WettbewerbService.Teilnehmer teilnehmer, WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState);

        int EndVergleichsbewerterAktualisieren(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://competition-service.example/WettbewerbService.asmx/VergleichsbewerterAnfor" +
            "dern", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginVergleichsbewerterAnfordern(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState);

        WettbewerbPortable.Core.WettbewerbService.Teilnehmer EndVergleichsbewerterAnfordern(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://competition-service.example/WettbewerbService.asmx/VergleichsbewerterErgeb" +
            "nisseAnfodern", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginVergleichsbewerterErgebnisseAnfodern(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState);

        WettbewerbPortable.Core.WettbewerbService.Tierbewertung[] EndVergleichsbewerterErgebnisseAnfodern(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://competition-service.example/WettbewerbService.asmx/VergleichsbewerterErstel" +
            "len", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginVergleichsbewerterErstellen(WettbewerbPortable.Core.WettbewerbService.Teilnehmer teilnehmer, WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState);

        int EndVergleichsbewerterErstellen(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://competition-service.example/WettbewerbService.asmx/WettbewerbAktualisier" +
            "en", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginWettbewerbAktualisieren(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState);

        int EndWettbewerbAktualisieren(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://competition-service.example/WettbewerbService.asmx/WettbewerbErstellen", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginWettbewerbErstellen(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState);

        int EndWettbewerbErstellen(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://competition-service.example/WettbewerbService.asmx/IstWettbewerbAbgeschlo" +
            "ssen", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginIstWettbewerbAbgeschlossen(string wettbewerbId, System.AsyncCallback callback, object asyncState);

        bool EndIstWettbewerbAbgeschlossen(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://competition-service.example/WettbewerbService.asmx/WettbewerbFreigabeA" +
            "ufheben", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginWettbewerbFreigabeAufheben(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState);

        bool EndWettbewerbFreigabeAufheben(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://competition-service.example/WettbewerbService.asmx/WettbewerbFreigeben" +
            "", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginWettbewerbFreigeben(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState);

        int EndWettbewerbFreigeben(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://competition-service.example/WettbewerbService.asmx/WettbewerbLoeschen", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginWettbewerbLoeschen(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState);

        int EndWettbewerbLoeschen(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://competition-service.example/WettbewerbService.asmx/TierbewertungFuerTeil" +
            "nehmerHolen", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginTierbewertungFuerTeilnehmerHolen(string teilnehmerID, string wettbewerbId, System.AsyncCallback callback, object asyncState);

        WettbewerbPortable.Core.WettbewerbService.Tierbewertung[] EndTierbewertungFuerTeilnehmerHolen(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://competition-service.example/WettbewerbService.asmx/ErsteTierbewertungFue" +
            "rTeilnehmerHolen", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.IAsyncResult BeginErsteTierbewertungFuerTeilnehmerHolen(string teilnehmerID, string wettbewerbId, System.AsyncCallback callback, object asyncState);

        WettbewerbPortable.Core.WettbewerbService.Tierbewertung EndErsteTierbewertungFuerTeilnehmerHolen(System.IAsyncResult result);
    }
}
