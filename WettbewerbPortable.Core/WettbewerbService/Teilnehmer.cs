namespace WettbewerbPortable.Core.WettbewerbService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2556.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://wettbewerb-tba.example/WettbewerbService.asmx")]
    public class Teilnehmer : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string idField;
        
        private string wettbewerbIdField;
        
        private string vornameField;
        
        private string nachnameField;
        
        private System.DateTime geburtsdatumField;
        
        private string strasseField;
        
        private string postLeitzahlField;
        
        private string ortField;
        
        private string mannschaftKurzField;
        
        private string mannschaftLangField;
        
        private int teilnehmerArtField;
        
        private int bewertungsstatusField;
        
        private int regionNummerField;
        
        private int summeAllerAbweichungenField;
        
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
        public string WettbewerbId {
            get {
                return this.wettbewerbIdField;
            }
            set {
                this.wettbewerbIdField = value;
                this.RaisePropertyChanged("WettbewerbId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Vorname {
            get {
                return this.vornameField;
            }
            set {
                this.vornameField = value;
                this.RaisePropertyChanged("Vorname");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Nachname {
            get {
                return this.nachnameField;
            }
            set {
                this.nachnameField = value;
                this.RaisePropertyChanged("Nachname");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public System.DateTime Geburtsdatum {
            get {
                return this.geburtsdatumField;
            }
            set {
                this.geburtsdatumField = value;
                this.RaisePropertyChanged("Geburtsdatum");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Strasse {
            get {
                return this.strasseField;
            }
            set {
                this.strasseField = value;
                this.RaisePropertyChanged("Strasse");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string PostLeitzahl {
            get {
                return this.postLeitzahlField;
            }
            set {
                this.postLeitzahlField = value;
                this.RaisePropertyChanged("PostLeitzahl");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Ort {
            get {
                return this.ortField;
            }
            set {
                this.ortField = value;
                this.RaisePropertyChanged("Ort");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string MannschaftKurz {
            get {
                return this.mannschaftKurzField;
            }
            set {
                this.mannschaftKurzField = value;
                this.RaisePropertyChanged("MannschaftKurz");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string MannschaftLang {
            get {
                return this.mannschaftLangField;
            }
            set {
                this.mannschaftLangField = value;
                this.RaisePropertyChanged("MannschaftLang");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public int TeilnehmerArt {
            get {
                return this.teilnehmerArtField;
            }
            set {
                this.teilnehmerArtField = value;
                this.RaisePropertyChanged("TeilnehmerArt");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public int Bewertungsstatus {
            get {
                return this.bewertungsstatusField;
            }
            set {
                this.bewertungsstatusField = value;
                this.RaisePropertyChanged("Bewertungsstatus");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public int RegionNummer {
            get {
                return this.regionNummerField;
            }
            set {
                this.regionNummerField = value;
                this.RaisePropertyChanged("RegionNummer");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public int SummeAllerAbweichungen {
            get {
                return this.summeAllerAbweichungenField;
            }
            set {
                this.summeAllerAbweichungenField = value;
                this.RaisePropertyChanged("SummeAllerAbweichungen");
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
}
