namespace WettbewerbPortable.Core.WettbewerbService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2556.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://wettbewerb-tba.example/WettbewerbService.asmx")]
    public class Anmeldung : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int idField;
        
        private string seriennummerField;
        
        private int regionnummerField;
        
        private string regionnameField;
        
        private string wettbewerbsnameField;
        
        private string ortField;
        
        private System.DateTime datumField;
        
        private string rassennameField;
        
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
        public string Seriennummer {
            get {
                return this.seriennummerField;
            }
            set {
                this.seriennummerField = value;
                this.RaisePropertyChanged("Seriennummer");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int Regionnummer {
            get {
                return this.regionnummerField;
            }
            set {
                this.regionnummerField = value;
                this.RaisePropertyChanged("Regionnummer");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Regionname {
            get {
                return this.regionnameField;
            }
            set {
                this.regionnameField = value;
                this.RaisePropertyChanged("Regionname");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Wettbewerbsname {
            get {
                return this.wettbewerbsnameField;
            }
            set {
                this.wettbewerbsnameField = value;
                this.RaisePropertyChanged("Wettbewerbsname");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Ort {
            get {
                return this.ortField;
            }
            set {
                this.ortField = value;
                this.RaisePropertyChanged("Ort");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public System.DateTime Datum {
            get {
                return this.datumField;
            }
            set {
                this.datumField = value;
                this.RaisePropertyChanged("Datum");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Rassenname {
            get {
                return this.rassennameField;
            }
            set {
                this.rassennameField = value;
                this.RaisePropertyChanged("Rassenname");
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
