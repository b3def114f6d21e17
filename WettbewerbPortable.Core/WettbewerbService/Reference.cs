namespace WettbewerbPortable.Core.WettbewerbService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2556.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://wettbewerb-tba.example/WettbewerbService.asmx")]
    public class Wettbewerb : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string idField;
        
        private int regionNummerField;
        
        private Region regionField;
        
        private string nameField;
        
        private string ortField;
        
        private System.DateTime datumField;
        
        private int rasseField;
        
        private string vergleichswettbewerberPswField;
        
        private bool altersGruppeOhneField;
        
        private int anzahlTiereField;
        
        private WettbewerbTiere wettbewerbTiereJungField;
        
        private WettbewerbTiere wettbewerbTiereAltField;
        
        private int altersgrenzeField;
        
        private bool notenvorschlagField;
        
        private bool abgeschlossenField;
        
        private bool angefangenField;
        
        private bool manschaftsbewertungField;
        
        private bool aktivField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("Id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int RegionNummer {
            get {
                return this.regionNummerField;
            }
            set {
                this.regionNummerField = value;
                this.RaisePropertyChanged("RegionNummer");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Region Region {
            get {
                return this.regionField;
            }
            set {
                this.regionField = value;
                this.RaisePropertyChanged("Region");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Ort {
            get {
                return this.ortField;
            }
            set {
                this.ortField = value;
                this.RaisePropertyChanged("Ort");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public System.DateTime Datum {
            get {
                return this.datumField;
            }
            set {
                this.datumField = value;
                this.RaisePropertyChanged("Datum");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int Rasse {
            get {
                return this.rasseField;
            }
            set {
                this.rasseField = value;
                this.RaisePropertyChanged("Rasse");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string VergleichswettbewerberPsw {
            get {
                return this.vergleichswettbewerberPswField;
            }
            set {
                this.vergleichswettbewerberPswField = value;
                this.RaisePropertyChanged("VergleichswettbewerberPsw");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool AltersGruppeOhne {
            get {
                return this.altersGruppeOhneField;
            }
            set {
                this.altersGruppeOhneField = value;
                this.RaisePropertyChanged("AltersGruppeOhne");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int AnzahlTiere {
            get {
                return this.anzahlTiereField;
            }
            set {
                this.anzahlTiereField = value;
                this.RaisePropertyChanged("AnzahlTiere");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public WettbewerbTiere WettbewerbTiereJung {
            get {
                return this.wettbewerbTiereJungField;
            }
            set {
                this.wettbewerbTiereJungField = value;
                this.RaisePropertyChanged("WettbewerbTiereJung");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public WettbewerbTiere WettbewerbTiereAlt {
            get {
                return this.wettbewerbTiereAltField;
            }
            set {
                this.wettbewerbTiereAltField = value;
                this.RaisePropertyChanged("WettbewerbTiereAlt");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public int Altersgrenze {
            get {
                return this.altersgrenzeField;
            }
            set {
                this.altersgrenzeField = value;
                this.RaisePropertyChanged("Altersgrenze");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool Notenvorschlag {
            get {
                return this.notenvorschlagField;
            }
            set {
                this.notenvorschlagField = value;
                this.RaisePropertyChanged("Notenvorschlag");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public bool Abgeschlossen {
            get {
                return this.abgeschlossenField;
            }
            set {
                this.abgeschlossenField = value;
                this.RaisePropertyChanged("Abgeschlossen");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public bool Angefangen {
            get {
                return this.angefangenField;
            }
            set {
                this.angefangenField = value;
                this.RaisePropertyChanged("Angefangen");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public bool Manschaftsbewertung {
            get {
                return this.manschaftsbewertungField;
            }
            set {
                this.manschaftsbewertungField = value;
                this.RaisePropertyChanged("Manschaftsbewertung");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public bool Aktiv {
            get {
                return this.aktivField;
            }
            set {
                this.aktivField = value;
                this.RaisePropertyChanged("Aktiv");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2556.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://wettbewerb-tba.example/WettbewerbService.asmx")]
    public class Region : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int nummerField;
        
        private string nameField;
        
        private bool zentralServerField;
        
        private string fTPFilesDirectoryField;
        
        private string webServiceURLField;
        
        private string administratorPswField;
        
        private int aktivField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Nummer {
            get {
                return this.nummerField;
            }
            set {
                this.nummerField = value;
                this.RaisePropertyChanged("Nummer");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool ZentralServer {
            get {
                return this.zentralServerField;
            }
            set {
                this.zentralServerField = value;
                this.RaisePropertyChanged("ZentralServer");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string FTPFilesDirectory {
            get {
                return this.fTPFilesDirectoryField;
            }
            set {
                this.fTPFilesDirectoryField = value;
                this.RaisePropertyChanged("FTPFilesDirectory");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string WebServiceURL {
            get {
                return this.webServiceURLField;
            }
            set {
                this.webServiceURLField = value;
                this.RaisePropertyChanged("WebServiceURL");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string AdministratorPsw {
            get {
                return this.administratorPswField;
            }
            set {
                this.administratorPswField = value;
                this.RaisePropertyChanged("AdministratorPsw");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int Aktiv {
            get {
                return this.aktivField;
            }
            set {
                this.aktivField = value;
                this.RaisePropertyChanged("Aktiv");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2556.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://wettbewerb-tba.example/WettbewerbService.asmx")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Eutermerkmal))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Fundamentmerkmal))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Milchtypmerkmal))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Koerpermerkmal))]
    public class MerkmalBase : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Bewertungseigenschaft[] bewertungseigenschaftenField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public Bewertungseigenschaft[] Bewertungseigenschaften {
            get {
                return this.bewertungseigenschaftenField;
            }
            set {
                this.bewertungseigenschaftenField = value;
                this.RaisePropertyChanged("Bewertungseigenschaften");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2556.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://wettbewerb-tba.example/WettbewerbService.asmx")]
    public class Bewertungseigenschaft : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string idField;
        
        private string tierbewertungIdField;
        
        private string bezeichnungField;
        
        private string kurzbezeichnungField;
        
        private string dDIField;
        
        private int wertField;
        
        private int abweichungField;
        
        private int bewertungskategorieField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("Id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string TierbewertungId {
            get {
                return this.tierbewertungIdField;
            }
            set {
                this.tierbewertungIdField = value;
                this.RaisePropertyChanged("TierbewertungId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Bezeichnung {
            get {
                return this.bezeichnungField;
            }
            set {
                this.bezeichnungField = value;
                this.RaisePropertyChanged("Bezeichnung");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Kurzbezeichnung {
            get {
                return this.kurzbezeichnungField;
            }
            set {
                this.kurzbezeichnungField = value;
                this.RaisePropertyChanged("Kurzbezeichnung");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string DDI {
            get {
                return this.dDIField;
            }
            set {
                this.dDIField = value;
                this.RaisePropertyChanged("DDI");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int Wert {
            get {
                return this.wertField;
            }
            set {
                this.wertField = value;
                this.RaisePropertyChanged("Wert");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int Abweichung {
            get {
                return this.abweichungField;
            }
            set {
                this.abweichungField = value;
                this.RaisePropertyChanged("Abweichung");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int Bewertungskategorie {
            get {
                return this.bewertungskategorieField;
            }
            set {
                this.bewertungskategorieField = value;
                this.RaisePropertyChanged("Bewertungskategorie");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2556.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://wettbewerb-tba.example/WettbewerbService.asmx")]
    public class Eutermerkmal : MerkmalBase {
        
        private Bewertungseigenschaft duenneStricheField;
        
        private Bewertungseigenschaft euterGestuftField;
        
        private Bewertungseigenschaft eutertextureField;
        
        private Bewertungseigenschaft euterTiefeField;
        
        private Bewertungseigenschaft hintereStricheNichtSenkrechtField;
        
        private Bewertungseigenschaft hintereStricheZuWeitHintenField;
        
        private Bewertungseigenschaft hintereuterhoeheField;
        
        private Bewertungseigenschaft kurzeStricheHintenField;
        
        private Bewertungseigenschaft strichfistelField;
        
        private Bewertungseigenschaft strichlaengeField;
        
        private Bewertungseigenschaft strichplatzierungHintenField;
        
        private Bewertungseigenschaft strichplatzierungVorneField;
        
        private Bewertungseigenschaft vordereStricheNichtSenkrechtField;
        
        private Bewertungseigenschaft vordereuterAufhaengungField;
        
        private Bewertungseigenschaft vordereuterlastigField;
        
        private Bewertungseigenschaft zentralbandField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Bewertungseigenschaft DuenneStriche {
            get {
                return this.duenneStricheField;
            }
            set {
                this.duenneStricheField = value;
                this.RaisePropertyChanged("DuenneStriche");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Bewertungseigenschaft EuterGestuft {
            get {
                return this.euterGestuftField;
            }
            set {
                this.euterGestuftField = value;
                this.RaisePropertyChanged("EuterGestuft");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public Bewertungseigenschaft Eutertexture {
            get {
                return this.eutertextureField;
            }
            set {
                this.eutertextureField = value;
                this.RaisePropertyChanged("Eutertexture");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public Bewertungseigenschaft EuterTiefe {
            get {
                return this.euterTiefeField;
            }
            set {
                this.euterTiefeField = value;
                this.RaisePropertyChanged("EuterTiefe");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public Bewertungseigenschaft HintereStricheNichtSenkrecht {
            get {
                return this.hintereStricheNichtSenkrechtField;
            }
            set {
                this.hintereStricheNichtSenkrechtField = value;
                this.RaisePropertyChanged("HintereStricheNichtSenkrecht");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public Bewertungseigenschaft HintereStricheZuWeitHinten {
            get {
                return this.hintereStricheZuWeitHintenField;
            }
            set {
                this.hintereStricheZuWeitHintenField = value;
                this.RaisePropertyChanged("HintereStricheZuWeitHinten");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public Bewertungseigenschaft Hintereuterhoehe {
            get {
                return this.hintereuterhoeheField;
            }
            set {
                this.hintereuterhoeheField = value;
                this.RaisePropertyChanged("Hintereuterhoehe");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public Bewertungseigenschaft KurzeStricheHinten {
            get {
                return this.kurzeStricheHintenField;
            }
            set {
                this.kurzeStricheHintenField = value;
                this.RaisePropertyChanged("KurzeStricheHinten");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public Bewertungseigenschaft Strichfistel {
            get {
                return this.strichfistelField;
            }
            set {
                this.strichfistelField = value;
                this.RaisePropertyChanged("Strichfistel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public Bewertungseigenschaft Strichlaenge {
            get {
                return this.strichlaengeField;
            }
            set {
                this.strichlaengeField = value;
                this.RaisePropertyChanged("Strichlaenge");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public Bewertungseigenschaft StrichplatzierungHinten {
            get {
                return this.strichplatzierungHintenField;
            }
            set {
                this.strichplatzierungHintenField = value;
                this.RaisePropertyChanged("StrichplatzierungHinten");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public Bewertungseigenschaft StrichplatzierungVorne {
            get {
                return this.strichplatzierungVorneField;
            }
            set {
                this.strichplatzierungVorneField = value;
                this.RaisePropertyChanged("StrichplatzierungVorne");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public Bewertungseigenschaft VordereStricheNichtSenkrecht {
            get {
                return this.vordereStricheNichtSenkrechtField;
            }
            set {
                this.vordereStricheNichtSenkrechtField = value;
                this.RaisePropertyChanged("VordereStricheNichtSenkrecht");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public Bewertungseigenschaft VordereuterAufhaengung {
            get {
                return this.vordereuterAufhaengungField;
            }
            set {
                this.vordereuterAufhaengungField = value;
                this.RaisePropertyChanged("VordereuterAufhaengung");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public Bewertungseigenschaft Vordereuterlastig {
            get {
                return this.vordereuterlastigField;
            }
            set {
                this.vordereuterlastigField = value;
                this.RaisePropertyChanged("Vordereuterlastig");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public Bewertungseigenschaft Zentralband {
            get {
                return this.zentralbandField;
            }
            set {
                this.zentralbandField = value;
                this.RaisePropertyChanged("Zentralband");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2556.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://wettbewerb-tba.example/WettbewerbService.asmx")]
    public class Fundamentmerkmal : MerkmalBase {
        
        private Bewertungseigenschaft bewegungField;
        
        private Bewertungseigenschaft hinterbeinstellungField;
        
        private Bewertungseigenschaft hinterbeinwinkelungField;
        
        private Bewertungseigenschaft klauenwinkelField;
        
        private Bewertungseigenschaft limaxField;
        
        private Bewertungseigenschaft niedrigeTrachtenhoeheField;
        
        private Bewertungseigenschaft spastischePareseField;
        
        private Bewertungseigenschaft spreizklaueField;
        
        private Bewertungseigenschaft sprunggelenkField;
        
        private Bewertungseigenschaft umdreherpositionField;
        
        private Bewertungseigenschaft verstellteVorderbeineField;
        
        private Bewertungseigenschaft weicheFesselField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Bewertungseigenschaft Bewegung {
            get {
                return this.bewegungField;
            }
            set {
                this.bewegungField = value;
                this.RaisePropertyChanged("Bewegung");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Bewertungseigenschaft Hinterbeinstellung {
            get {
                return this.hinterbeinstellungField;
            }
            set {
                this.hinterbeinstellungField = value;
                this.RaisePropertyChanged("Hinterbeinstellung");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public Bewertungseigenschaft Hinterbeinwinkelung {
            get {
                return this.hinterbeinwinkelungField;
            }
            set {
                this.hinterbeinwinkelungField = value;
                this.RaisePropertyChanged("Hinterbeinwinkelung");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public Bewertungseigenschaft Klauenwinkel {
            get {
                return this.klauenwinkelField;
            }
            set {
                this.klauenwinkelField = value;
                this.RaisePropertyChanged("Klauenwinkel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public Bewertungseigenschaft Limax {
            get {
                return this.limaxField;
            }
            set {
                this.limaxField = value;
                this.RaisePropertyChanged("Limax");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public Bewertungseigenschaft NiedrigeTrachtenhoehe {
            get {
                return this.niedrigeTrachtenhoeheField;
            }
            set {
                this.niedrigeTrachtenhoeheField = value;
                this.RaisePropertyChanged("NiedrigeTrachtenhoehe");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public Bewertungseigenschaft SpastischeParese {
            get {
                return this.spastischePareseField;
            }
            set {
                this.spastischePareseField = value;
                this.RaisePropertyChanged("SpastischeParese");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public Bewertungseigenschaft Spreizklaue {
            get {
                return this.spreizklaueField;
            }
            set {
                this.spreizklaueField = value;
                this.RaisePropertyChanged("Spreizklaue");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public Bewertungseigenschaft Sprunggelenk {
            get {
                return this.sprunggelenkField;
            }
            set {
                this.sprunggelenkField = value;
                this.RaisePropertyChanged("Sprunggelenk");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public Bewertungseigenschaft Umdreherposition {
            get {
                return this.umdreherpositionField;
            }
            set {
                this.umdreherpositionField = value;
                this.RaisePropertyChanged("Umdreherposition");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public Bewertungseigenschaft VerstellteVorderbeine {
            get {
                return this.verstellteVorderbeineField;
            }
            set {
                this.verstellteVorderbeineField = value;
                this.RaisePropertyChanged("VerstellteVorderbeine");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public Bewertungseigenschaft WeicheFessel {
            get {
                return this.weicheFesselField;
            }
            set {
                this.weicheFesselField = value;
                this.RaisePropertyChanged("WeicheFessel");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2556.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://wettbewerb-tba.example/WettbewerbService.asmx")]
    public class Koerpermerkmal : MerkmalBase {
        
        private Bewertungseigenschaft bCSField;
        
        private Bewertungseigenschaft beckenbreiteField;
        
        private Bewertungseigenschaft beckenneigungField;
        
        private Bewertungseigenschaft groesseField;
        
        private Bewertungseigenschaft koerpertiefeField;
        
        private Bewertungseigenschaft loseSchulterField;
        
        private Bewertungseigenschaft senkscheideField;
        
        private Bewertungseigenschaft staerkeField;
        
        private Bewertungseigenschaft tiefliegendeSchwanzField;
        
        private Bewertungseigenschaft weicheNiereField;
        
        private Bewertungseigenschaft weicherRueckenField;
        
        private Bewertungseigenschaft wenigHerztiefeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Bewertungseigenschaft BCS {
            get {
                return this.bCSField;
            }
            set {
                this.bCSField = value;
                this.RaisePropertyChanged("BCS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Bewertungseigenschaft Beckenbreite {
            get {
                return this.beckenbreiteField;
            }
            set {
                this.beckenbreiteField = value;
                this.RaisePropertyChanged("Beckenbreite");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public Bewertungseigenschaft Beckenneigung {
            get {
                return this.beckenneigungField;
            }
            set {
                this.beckenneigungField = value;
                this.RaisePropertyChanged("Beckenneigung");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public Bewertungseigenschaft Groesse {
            get {
                return this.groesseField;
            }
            set {
                this.groesseField = value;
                this.RaisePropertyChanged("Groesse");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public Bewertungseigenschaft Koerpertiefe {
            get {
                return this.koerpertiefeField;
            }
            set {
                this.koerpertiefeField = value;
                this.RaisePropertyChanged("Koerpertiefe");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public Bewertungseigenschaft LoseSchulter {
            get {
                return this.loseSchulterField;
            }
            set {
                this.loseSchulterField = value;
                this.RaisePropertyChanged("LoseSchulter");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public Bewertungseigenschaft Senkscheide {
            get {
                return this.senkscheideField;
            }
            set {
                this.senkscheideField = value;
                this.RaisePropertyChanged("Senkscheide");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public Bewertungseigenschaft Staerke {
            get {
                return this.staerkeField;
            }
            set {
                this.staerkeField = value;
                this.RaisePropertyChanged("Staerke");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public Bewertungseigenschaft TiefliegendeSchwanz {
            get {
                return this.tiefliegendeSchwanzField;
            }
            set {
                this.tiefliegendeSchwanzField = value;
                this.RaisePropertyChanged("TiefliegendeSchwanz");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public Bewertungseigenschaft WeicheNiere {
            get {
                return this.weicheNiereField;
            }
            set {
                this.weicheNiereField = value;
                this.RaisePropertyChanged("WeicheNiere");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public Bewertungseigenschaft WeicherRuecken {
            get {
                return this.weicherRueckenField;
            }
            set {
                this.weicherRueckenField = value;
                this.RaisePropertyChanged("WeicherRuecken");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public Bewertungseigenschaft WenigHerztiefe {
            get {
                return this.wenigHerztiefeField;
            }
            set {
                this.wenigHerztiefeField = value;
                this.RaisePropertyChanged("WenigHerztiefe");
            }
        }
    }
}
