#pragma warning disable 1591

namespace WettbewerbPortable.Core.WettbewerbService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2556.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://wettbewerb.vendor.example/WettbewerbService.asmx")]
    public class Milchtypmerkmal : MerkmalBase {
        
        private Bewertungseigenschaft harmonieField;
        
        private Bewertungseigenschaft milchcharakterField;
        
        private Bewertungseigenschaft rippenauspraegungField;
        
        private Bewertungseigenschaft skelettField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Bewertungseigenschaft Harmonie {
            get {
                return this.harmonieField;
            }
            set {
                this.harmonieField = value;
                this.RaisePropertyChanged("Harmonie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Bewertungseigenschaft Milchcharakter {
            get {
                return this.milchcharakterField;
            }
            set {
                this.milchcharakterField = value;
                this.RaisePropertyChanged("Milchcharakter");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public Bewertungseigenschaft Rippenauspraegung {
            get {
                return this.rippenauspraegungField;
            }
            set {
                this.rippenauspraegungField = value;
                this.RaisePropertyChanged("Rippenauspraegung");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public Bewertungseigenschaft Skelett {
            get {
                return this.skelettField;
            }
            set {
                this.skelettField = value;
                this.RaisePropertyChanged("Skelett");
            }
        }
    }
}

#pragma warning restore 1591
