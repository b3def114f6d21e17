namespace WettbewerbPortable.Core.WettbewerbService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2556.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://wettbewerb-tba.example/WettbewerbService.asmx")]
    public class Tierbewertung : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string idField;
        
        private string wettbewerbIdField;
        
        private string teilnehmerIdField;
        
        private int teilnehmerArtField;
        
        private int regionnummerField;
        
        private int tiernummerField;
        
        private Eutermerkmal eutermerkmalField;
        
        private Fundamentmerkmal fundamentmerkmalField;
        
        private Koerpermerkmal koerpermerkmalField;
        
        private Milchtypmerkmal milchtypmerkmalField;
        
        private int gesamtEuterField;
        
        private int gesamtFundamentField;
        
        private int gesamtKoerperField;
        
        private int gesamtMilchtypField;
        
        private int abweichungEuterField;
        
        private int abweichungFundamentField;
        
        private int abweichungKoerperField;
        
        private int abweichungMilchtypField;
        
        private int gesamtnoteField;
        
        private int gesamtabweichungField;
        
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
        public string TeilnehmerId {
            get {
                return this.teilnehmerIdField;
            }
            set {
                this.teilnehmerIdField = value;
                this.RaisePropertyChanged("TeilnehmerId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int TeilnehmerArt {
            get {
                return this.teilnehmerArtField;
            }
            set {
                this.teilnehmerArtField = value;
                this.RaisePropertyChanged("TeilnehmerArt");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int Regionnummer {
            get {
                return this.regionnummerField;
            }
            set {
                this.regionnummerField = value;
                this.RaisePropertyChanged("Regionnummer");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int Tiernummer {
            get {
                return this.tiernummerField;
            }
            set {
                this.tiernummerField = value;
                this.RaisePropertyChanged("Tiernummer");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public Eutermerkmal Eutermerkmal {
            get {
                return this.eutermerkmalField;
            }
            set {
                this.eutermerkmalField = value;
                this.RaisePropertyChanged("Eutermerkmal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public Fundamentmerkmal Fundamentmerkmal {
            get {
                return this.fundamentmerkmalField;
            }
            set {
                this.fundamentmerkmalField = value;
                this.RaisePropertyChanged("Fundamentmerkmal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public Koerpermerkmal Koerpermerkmal {
            get {
                return this.koerpermerkmalField;
            }
            set {
                this.koerpermerkmalField = value;
                this.RaisePropertyChanged("Koerpermerkmal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public Milchtypmerkmal Milchtypmerkmal {
            get {
                return this.milchtypmerkmalField;
            }
            set {
                this.milchtypmerkmalField = value;
                this.RaisePropertyChanged("Milchtypmerkmal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public int GesamtEuter {
            get {
                return this.gesamtEuterField;
            }
            set {
                this.gesamtEuterField = value;
                this.RaisePropertyChanged("GesamtEuter");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public int GesamtFundament {
            get {
                return this.gesamtFundamentField;
            }
            set {
                this.gesamtFundamentField = value;
                this.RaisePropertyChanged("GesamtFundament");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public int GesamtKoerper {
            get {
                return this.gesamtKoerperField;
            }
            set {
                this.gesamtKoerperField = value;
                this.RaisePropertyChanged("GesamtKoerper");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public int GesamtMilchtyp {
            get {
                return this.gesamtMilchtypField;
            }
            set {
                this.gesamtMilchtypField = value;
                this.RaisePropertyChanged("GesamtMilchtyp");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public int AbweichungEuter {
            get {
                return this.abweichungEuterField;
            }
            set {
                this.abweichungEuterField = value;
                this.RaisePropertyChanged("AbweichungEuter");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public int AbweichungFundament {
            get {
                return this.abweichungFundamentField;
            }
            set {
                this.abweichungFundamentField = value;
                this.RaisePropertyChanged("AbweichungFundament");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public int AbweichungKoerper {
            get {
                return this.abweichungKoerperField;
            }
            set {
                this.abweichungKoerperField = value;
                this.RaisePropertyChanged("AbweichungKoerper");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public int AbweichungMilchtyp {
            get {
                return this.abweichungMilchtypField;
            }
            set {
                this.abweichungMilchtypField = value;
                this.RaisePropertyChanged("AbweichungMilchtyp");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public int Gesamtnote {
            get {
                return this.gesamtnoteField;
            }
            set {
                this.gesamtnoteField = value;
                this.RaisePropertyChanged("Gesamtnote");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public int Gesamtabweichung {
            get {
                return this.gesamtabweichungField;
            }
            set {
                this.gesamtabweichungField = value;
                this.RaisePropertyChanged("Gesamtabweichung");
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
