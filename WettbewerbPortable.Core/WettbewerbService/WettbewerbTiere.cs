namespace WettbewerbPortable.Core.WettbewerbService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2556.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://wettbewerb-tba.example/WettbewerbService.asmx")]
    public class WettbewerbTiere : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int idField;
        
        private string wettbewerbIdField;
        
        private bool altergruppeJungField;
        
        private bool tier1Field;
        
        private bool tier2Field;
        
        private bool tier3Field;
        
        private bool tier4Field;
        
        private bool tier5Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Id {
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
        public bool AltergruppeJung {
            get {
                return this.altergruppeJungField;
            }
            set {
                this.altergruppeJungField = value;
                this.RaisePropertyChanged("AltergruppeJung");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool Tier1 {
            get {
                return this.tier1Field;
            }
            set {
                this.tier1Field = value;
                this.RaisePropertyChanged("Tier1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool Tier2 {
            get {
                return this.tier2Field;
            }
            set {
                this.tier2Field = value;
                this.RaisePropertyChanged("Tier2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool Tier3 {
            get {
                return this.tier3Field;
            }
            set {
                this.tier3Field = value;
                this.RaisePropertyChanged("Tier3");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool Tier4 {
            get {
                return this.tier4Field;
            }
            set {
                this.tier4Field = value;
                this.RaisePropertyChanged("Tier4");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool Tier5 {
            get {
                return this.tier5Field;
            }
            set {
                this.tier5Field = value;
                this.RaisePropertyChanged("Tier5");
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
