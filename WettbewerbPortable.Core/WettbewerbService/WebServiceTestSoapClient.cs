namespace WettbewerbPortable.Core.WettbewerbService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WebServiceTestSoapClient : System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>, WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap {
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.BeginOperationDelegate onBeginHelloWorldDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.EndOperationDelegate onEndHelloWorldDelegate;
        
        private System.Threading.SendOrPostCallback onHelloWorldCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.BeginOperationDelegate onBeginAlleWettbewerbeFuerRegionHolenDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.EndOperationDelegate onEndAlleWettbewerbeFuerRegionHolenDelegate;
        
        private System.Threading.SendOrPostCallback onAlleWettbewerbeFuerRegionHolenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.BeginOperationDelegate onBeginAlleVerfuegbareRegionenHolenDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.EndOperationDelegate onEndAlleVerfuegbareRegionenHolenDelegate;
        
        private System.Threading.SendOrPostCallback onAlleVerfuegbareRegionenHolenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.BeginOperationDelegate onBeginAlleVerfuegbareWettbewerbeFuerRegionHolenDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.EndOperationDelegate onEndAlleVerfuegbareWettbewerbeFuerRegionHolenDelegate;
        
        private System.Threading.SendOrPostCallback onAlleVerfuegbareWettbewerbeFuerRegionHolenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.BeginOperationDelegate onBeginAnmeldungFuerRegionAusfuehrenDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.EndOperationDelegate onEndAnmeldungFuerRegionAusfuehrenDelegate;
        
        private System.Threading.SendOrPostCallback onAnmeldungFuerRegionAusfuehrenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.BeginOperationDelegate onBeginGeraetRegistrierenDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.EndOperationDelegate onEndGeraetRegistrierenDelegate;
        
        private System.Threading.SendOrPostCallback onGeraetRegistrierenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.BeginOperationDelegate onBeginRegionAktualisierenDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.EndOperationDelegate onEndRegionAktualisierenDelegate;
        
        private System.Threading.SendOrPostCallback onRegionAktualisierenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.BeginOperationDelegate onBeginRegionHolenDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.EndOperationDelegate onEndRegionHolenDelegate;
        
        private System.Threading.SendOrPostCallback onRegionHolenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.BeginOperationDelegate onBeginTeilnehmerAktualisierenDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.EndOperationDelegate onEndTeilnehmerAktualisierenDelegate;
        
        private System.Threading.SendOrPostCallback onTeilnehmerAktualisierenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.BeginOperationDelegate onBeginTeilnehmerErstellenDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.EndOperationDelegate onEndTeilnehmerErstellenDelegate;
        
        private System.Threading.SendOrPostCallback onTeilnehmerErstellenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.BeginOperationDelegate onBeginTeilnehmerLoeschenDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.EndOperationDelegate onEndTeilnehmerLoeschenDelegate;
        
        private System.Threading.SendOrPostCallback onTeilnehmerLoeschenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.BeginOperationDelegate onBeginTierbewertungenErstellenDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.EndOperationDelegate onEndTierbewertungenErstellenDelegate;
        
        private System.Threading.SendOrPostCallback onTierbewertungenErstellenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.BeginOperationDelegate onBeginVergleichsbewerterAktualisierenDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.EndOperationDelegate onEndVergleichsbewerterAktualisierenDelegate;
        
        private System.Threading.SendOrPostCallback onVergleichsbewerterAktualisierenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.BeginOperationDelegate onBeginVergleichsbewerterAnfordernDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.EndOperationDelegate onEndVergleichsbewerterAnfordernDelegate;
        
        private System.Threading.SendOrPostCallback onVergleichsbewerterAnfordernCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.BeginOperationDelegate onBeginVergleichsbewerterErgebnisseAnfodernDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.EndOperationDelegate onEndVergleichsbewerterErgebnisseAnfodernDelegate;
        
        private System.Threading.SendOrPostCallback onVergleichsbewerterErgebnisseAnfodernCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.BeginOperationDelegate onBeginVergleichsbewerterErstellenDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.EndOperationDelegate onEndVergleichsbewerterErstellenDelegate;
        
        private System.Threading.SendOrPostCallback onVergleichsbewerterErstellenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.BeginOperationDelegate onBeginWettbewerbAktualisierenDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.EndOperationDelegate onEndWettbewerbAktualisierenDelegate;
        
        private System.Threading.SendOrPostCallback onWettbewerbAktualisierenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.BeginOperationDelegate onBeginWettbewerbErstellenDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.EndOperationDelegate onEndWettbewerbErstellenDelegate;
        
        private System.Threading.SendOrPostCallback onWettbewerbErstellenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.BeginOperationDelegate onBeginIstWettbewerbAbgeschlossenDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.EndOperationDelegate onEndIstWettbewerbAbgeschlossenDelegate;
        
        private System.Threading.SendOrPostCallback onIstWettbewerbAbgeschlossenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.BeginOperationDelegate onBeginWettbewerbFreigabeAufhebenDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.EndOperationDelegate onEndWettbewerbFreigabeAufhebenDelegate;
        
        private System.Threading.SendOrPostCallback onWettbewerbFreigabeAufhebenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.BeginOperationDelegate onBeginWettbewerbFreigebenDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.EndOperationDelegate onEndWettbewerbFreigebenDelegate;
        
        private System.Threading.SendOrPostCallback onWettbewerbFreigebenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.BeginOperationDelegate onBeginWettbewerbLoeschenDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.EndOperationDelegate onEndWettbewerbLoeschenDelegate;
        
        private System.Threading.SendOrPostCallback onWettbewerbLoeschenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.BeginOperationDelegate onBeginTierbewertungFuerTeilnehmerHolenDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.EndOperationDelegate onEndTierbewertungFuerTeilnehmerHolenDelegate;
        
        private System.Threading.SendOrPostCallback onTierbewertungFuerTeilnehmerHolenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.BeginOperationDelegate onBeginErsteTierbewertungFuerTeilnehmerHolenDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.EndOperationDelegate onEndErsteTierbewertungFuerTeilnehmerHolenDelegate;
        
        private System.Threading.SendOrPostCallback onErsteTierbewertungFuerTeilnehmerHolenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        /// <remarks/>
        public WebServiceTestSoapClient() : 
                base(WebServiceTestSoapClient.GetDefaultBinding(), WebServiceTestSoapClient.GetDefaultEndpointAddress()) {
        }
        
        /// <remarks/>
        public WebServiceTestSoapClient(EndpointConfiguration endpointConfiguration) : 
                base(WebServiceTestSoapClient.GetBindingForEndpoint(endpointConfiguration), WebServiceTestSoapClient.GetEndpointAddress(endpointConfiguration)) {
        }
        
        /// <remarks/>
        public WebServiceTestSoapClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(WebServiceTestSoapClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
        }
        
        /// <remarks/>
        public WebServiceTestSoapClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(WebServiceTestSoapClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
        }
        
        /// <remarks/>
        public WebServiceTestSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Der CookieContainer kann nicht festgelegt werden. Stellen Sie sicher, dass die B" +
                            "indung ein HttpCookieContainerBindingElement enthält.");
                }
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<HelloWorldCompletedEventArgs> HelloWorldCompleted;
        
        /// <remarks/>
        public event System.EventHandler<AlleWettbewerbeFuerRegionHolenCompletedEventArgs> AlleWettbewerbeFuerRegionHolenCompleted;
        
        /// <remarks/>
        public event System.EventHandler<AlleVerfuegbareRegionenHolenCompletedEventArgs> AlleVerfuegbareRegionenHolenCompleted;
        
        /// <remarks/>
        public event System.EventHandler<AlleVerfuegbareWettbewerbeFuerRegionHolenCompletedEventArgs> AlleVerfuegbareWettbewerbeFuerRegionHolenCompleted;
        
        /// <remarks/>
        public event System.EventHandler<AnmeldungFuerRegionAusfuehrenCompletedEventArgs> AnmeldungFuerRegionAusfuehrenCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GeraetRegistrierenCompletedEventArgs> GeraetRegistrierenCompleted;
        
        /// <remarks/>
        public event System.EventHandler<RegionAktualisierenCompletedEventArgs> RegionAktualisierenCompleted;
        
        /// <remarks/>
        public event System.EventHandler<RegionHolenCompletedEventArgs> RegionHolenCompleted;
        
        /// <remarks/>
        public event System.EventHandler<TeilnehmerAktualisierenCompletedEventArgs> TeilnehmerAktualisierenCompleted;
        
        /// <remarks/>
        public event System.EventHandler<TeilnehmerErstellenCompletedEventArgs> TeilnehmerErstellenCompleted;
        
        /// <remarks/>
        public event System.EventHandler<TeilnehmerLoeschenCompletedEventArgs> TeilnehmerLoeschenCompleted;
        
        /// <remarks/>
        public event System.EventHandler<TierbewertungenErstellenCompletedEventArgs> TierbewertungenErstellenCompleted;
        
        /// <remarks/>
        public event System.EventHandler<VergleichsbewerterAktualisierenCompletedEventArgs> VergleichsbewerterAktualisierenCompleted;
        
        /// <remarks/>
        public event System.EventHandler<VergleichsbewerterAnfordernCompletedEventArgs> VergleichsbewerterAnfordernCompleted;
        
        /// <remarks/>
        public event System.EventHandler<VergleichsbewerterErgebnisseAnfodernCompletedEventArgs> VergleichsbewerterErgebnisseAnfodernCompleted;
        
        /// <remarks/>
        public event System.EventHandler<VergleichsbewerterErstellenCompletedEventArgs> VergleichsbewerterErstellenCompleted;
        
        /// <remarks/>
        public event System.EventHandler<WettbewerbAktualisierenCompletedEventArgs> WettbewerbAktualisierenCompleted;
        
        /// <remarks/>
        public event System.EventHandler<WettbewerbErstellenCompletedEventArgs> WettbewerbErstellenCompleted;
        
        /// <remarks/>
        public event System.EventHandler<IstWettbewerbAbgeschlossenCompletedEventArgs> IstWettbewerbAbgeschlossenCompleted;
        
        /// <remarks/>
        public event System.EventHandler<WettbewerbFreigabeAufhebenCompletedEventArgs> WettbewerbFreigabeAufhebenCompleted;
        
        /// <remarks/>
        public event System.EventHandler<WettbewerbFreigebenCompletedEventArgs> WettbewerbFreigebenCompleted;
        
        /// <remarks/>
        public event System.EventHandler<WettbewerbLoeschenCompletedEventArgs> WettbewerbLoeschenCompleted;
        
        /// <remarks/>
        public event System.EventHandler<TierbewertungFuerTeilnehmerHolenCompletedEventArgs> TierbewertungFuerTeilnehmerHolenCompleted;
        
        /// <remarks/>
        public event System.EventHandler<ErsteTierbewertungFuerTeilnehmerHolenCompletedEventArgs> ErsteTierbewertungFuerTeilnehmerHolenCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.BeginHelloWorld(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHelloWorld(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.EndHelloWorld(System.IAsyncResult result) {
            return base.Channel.EndHelloWorld(result);
        }
        
        private System.IAsyncResult OnBeginHelloWorld(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).BeginHelloWorld(callback, asyncState);
        }
        
        private object[] OnEndHelloWorld(System.IAsyncResult result) {
            string retVal = ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).EndHelloWorld(result);
            return new object[] {
                    retVal};
        }
        
        private void OnHelloWorldCompleted(object state) {
            if ((this.HelloWorldCompleted != null)) {
                System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.HelloWorldCompleted(this, new HelloWorldCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void HelloWorldAsync() {
            this.HelloWorldAsync(null);
        }
        
        /// <remarks/>
        public void HelloWorldAsync(object userState) {
            if ((this.onBeginHelloWorldDelegate == null)) {
                this.onBeginHelloWorldDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.BeginOperationDelegate(this.OnBeginHelloWorld);
            }
            if ((this.onEndHelloWorldDelegate == null)) {
                this.onEndHelloWorldDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.EndOperationDelegate(this.OnEndHelloWorld);
            }
            if ((this.onHelloWorldCompletedDelegate == null)) {
                this.onHelloWorldCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnHelloWorldCompleted);
            }
            base.InvokeAsync(this.onBeginHelloWorldDelegate, null, this.onEndHelloWorldDelegate, this.onHelloWorldCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.BeginAlleWettbewerbeFuerRegionHolen(int regionNummer, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAlleWettbewerbeFuerRegionHolen(regionNummer, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WettbewerbPortable.Core.WettbewerbService.Wettbewerb[] WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.EndAlleWettbewerbeFuerRegionHolen(System.IAsyncResult result) {
            return base.Channel.EndAlleWettbewerbeFuerRegionHolen(result);
        }
        
        private System.IAsyncResult OnBeginAlleWettbewerbeFuerRegionHolen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int regionNummer = ((int)(inValues[0]));
            return ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).BeginAlleWettbewerbeFuerRegionHolen(regionNummer, callback, asyncState);
        }
        
        private object[] OnEndAlleWettbewerbeFuerRegionHolen(System.IAsyncResult result) {
            WettbewerbPortable.Core.WettbewerbService.Wettbewerb[] retVal = ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).EndAlleWettbewerbeFuerRegionHolen(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAlleWettbewerbeFuerRegionHolenCompleted(object state) {
            if ((this.AlleWettbewerbeFuerRegionHolenCompleted != null)) {
                System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.AlleWettbewerbeFuerRegionHolenCompleted(this, new AlleWettbewerbeFuerRegionHolenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void AlleWettbewerbeFuerRegionHolenAsync(int regionNummer) {
            this.AlleWettbewerbeFuerRegionHolenAsync(regionNummer, null);
        }
        
        /// <remarks/>
        public void AlleWettbewerbeFuerRegionHolenAsync(int regionNummer, object userState) {
            if ((this.onBeginAlleWettbewerbeFuerRegionHolenDelegate == null)) {
                this.onBeginAlleWettbewerbeFuerRegionHolenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.BeginOperationDelegate(this.OnBeginAlleWettbewerbeFuerRegionHolen);
            }
            if ((this.onEndAlleWettbewerbeFuerRegionHolenDelegate == null)) {
                this.onEndAlleWettbewerbeFuerRegionHolenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.EndOperationDelegate(this.OnEndAlleWettbewerbeFuerRegionHolen);
            }
            if ((this.onAlleWettbewerbeFuerRegionHolenCompletedDelegate == null)) {
                this.onAlleWettbewerbeFuerRegionHolenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAlleWettbewerbeFuerRegionHolenCompleted);
            }
            base.InvokeAsync(this.onBeginAlleWettbewerbeFuerRegionHolenDelegate, new object[] {
                        regionNummer}, this.onEndAlleWettbewerbeFuerRegionHolenDelegate, this.onAlleWettbewerbeFuerRegionHolenCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.BeginAlleVerfuegbareRegionenHolen(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAlleVerfuegbareRegionenHolen(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WettbewerbPortable.Core.WettbewerbService.Region[] WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.EndAlleVerfuegbareRegionenHolen(System.IAsyncResult result) {
            return base.Channel.EndAlleVerfuegbareRegionenHolen(result);
        }
        
        private System.IAsyncResult OnBeginAlleVerfuegbareRegionenHolen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).BeginAlleVerfuegbareRegionenHolen(callback, asyncState);
        }
        
        private object[] OnEndAlleVerfuegbareRegionenHolen(System.IAsyncResult result) {
            WettbewerbPortable.Core.WettbewerbService.Region[] retVal = ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).EndAlleVerfuegbareRegionenHolen(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAlleVerfuegbareRegionenHolenCompleted(object state) {
            if ((this.AlleVerfuegbareRegionenHolenCompleted != null)) {
                System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.AlleVerfuegbareRegionenHolenCompleted(this, new AlleVerfuegbareRegionenHolenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void AlleVerfuegbareRegionenHolenAsync() {
            this.AlleVerfuegbareRegionenHolenAsync(null);
        }
        
        /// <remarks/>
        public void AlleVerfuegbareRegionenHolenAsync(object userState) {
            if ((this.onBeginAlleVerfuegbareRegionenHolenDelegate == null)) {
                this.onBeginAlleVerfuegbareRegionenHolenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.BeginOperationDelegate(this.OnBeginAlleVerfuegbareRegionenHolen);
            }
            if ((this.onEndAlleVerfuegbareRegionenHolenDelegate == null)) {
                this.onEndAlleVerfuegbareRegionenHolenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.EndOperationDelegate(this.OnEndAlleVerfuegbareRegionenHolen);
            }
            if ((this.onAlleVerfuegbareRegionenHolenCompletedDelegate == null)) {
                this.onAlleVerfuegbareRegionenHolenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAlleVerfuegbareRegionenHolenCompleted);
            }
            base.InvokeAsync(this.onBeginAlleVerfuegbareRegionenHolenDelegate, null, this.onEndAlleVerfuegbareRegionenHolenDelegate, this.onAlleVerfuegbareRegionenHolenCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.BeginAlleVerfuegbareWettbewerbeFuerRegionHolen(int regionNummer, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAlleVerfuegbareWettbewerbeFuerRegionHolen(regionNummer, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WettbewerbPortable.Core.WettbewerbService.Wettbewerb[] WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.EndAlleVerfuegbareWettbewerbeFuerRegionHolen(System.IAsyncResult result) {
            return base.Channel.EndAlleVerfuegbareWettbewerbeFuerRegionHolen(result);
        }
        
        private System.IAsyncResult OnBeginAlleVerfuegbareWettbewerbeFuerRegionHolen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int regionNummer = ((int)(inValues[0]));
            return ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).BeginAlleVerfuegbareWettbewerbeFuerRegionHolen(regionNummer, callback, asyncState);
        }
        
        private object[] OnEndAlleVerfuegbareWettbewerbeFuerRegionHolen(System.IAsyncResult result) {
            WettbewerbPortable.Core.WettbewerbService.Wettbewerb[] retVal = ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).EndAlleVerfuegbareWettbewerbeFuerRegionHolen(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAlleVerfuegbareWettbewerbeFuerRegionHolenCompleted(object state) {
            if ((this.AlleVerfuegbareWettbewerbeFuerRegionHolenCompleted != null)) {
                System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.AlleVerfuegbareWettbewerbeFuerRegionHolenCompleted(this, new AlleVerfuegbareWettbewerbeFuerRegionHolenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void AlleVerfuegbareWettbewerbeFuerRegionHolenAsync(int regionNummer) {
            this.AlleVerfuegbareWettbewerbeFuerRegionHolenAsync(regionNummer, null);
        }
        
        /// <remarks/>
        public void AlleVerfuegbareWettbewerbeFuerRegionHolenAsync(int regionNummer, object userState) {
            if ((this.onBeginAlleVerfuegbareWettbewerbeFuerRegionHolenDelegate == null)) {
                this.onBeginAlleVerfuegbareWettbewerbeFuerRegionHolenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.BeginOperationDelegate(this.OnBeginAlleVerfuegbareWettbewerbeFuerRegionHolen);
            }
            if ((this.onEndAlleVerfuegbareWettbewerbeFuerRegionHolenDelegate == null)) {
                this.onEndAlleVerfuegbareWettbewerbeFuerRegionHolenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.EndOperationDelegate(this.OnEndAlleVerfuegbareWettbewerbeFuerRegionHolen);
            }
            if ((this.onAlleVerfuegbareWettbewerbeFuerRegionHolenCompletedDelegate == null)) {
                this.onAlleVerfuegbareWettbewerbeFuerRegionHolenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAlleVerfuegbareWettbewerbeFuerRegionHolenCompleted);
            }
            base.InvokeAsync(this.onBeginAlleVerfuegbareWettbewerbeFuerRegionHolenDelegate, new object[] {
                        regionNummer}, this.onEndAlleVerfuegbareWettbewerbeFuerRegionHolenDelegate, this.onAlleVerfuegbareWettbewerbeFuerRegionHolenCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.BeginAnmeldungFuerRegionAusfuehren(string passwort, int regionNummer, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAnmeldungFuerRegionAusfuehren(passwort, regionNummer, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.EndAnmeldungFuerRegionAusfuehren(System.IAsyncResult result) {
            return base.Channel.EndAnmeldungFuerRegionAusfuehren(result);
        }
        
        private System.IAsyncResult OnBeginAnmeldungFuerRegionAusfuehren(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string passwort = ((string)(inValues[0]));
            int regionNummer = ((int)(inValues[1]));
            return ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).BeginAnmeldungFuerRegionAusfuehren(passwort, regionNummer, callback, asyncState);
        }
        
        private object[] OnEndAnmeldungFuerRegionAusfuehren(System.IAsyncResult result) {
            bool retVal = ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).EndAnmeldungFuerRegionAusfuehren(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAnmeldungFuerRegionAusfuehrenCompleted(object state) {
            if ((this.AnmeldungFuerRegionAusfuehrenCompleted != null)) {
                System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.AnmeldungFuerRegionAusfuehrenCompleted(this, new AnmeldungFuerRegionAusfuehrenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void AnmeldungFuerRegionAusfuehrenAsync(string passwort, int regionNummer) {
            this.AnmeldungFuerRegionAusfuehrenAsync(passwort, regionNummer, null);
        }
        
        /// <remarks/>
        public void AnmeldungFuerRegionAusfuehrenAsync(string passwort, int regionNummer, object userState) {
            if ((this.onBeginAnmeldungFuerRegionAusfuehrenDelegate == null)) {
                this.onBeginAnmeldungFuerRegionAusfuehrenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.BeginOperationDelegate(this.OnBeginAnmeldungFuerRegionAusfuehren);
            }
            if ((this.onEndAnmeldungFuerRegionAusfuehrenDelegate == null)) {
                this.onEndAnmeldungFuerRegionAusfuehrenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.EndOperationDelegate(this.OnEndAnmeldungFuerRegionAusfuehren);
            }
            if ((this.onAnmeldungFuerRegionAusfuehrenCompletedDelegate == null)) {
                this.onAnmeldungFuerRegionAusfuehrenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAnmeldungFuerRegionAusfuehrenCompleted);
            }
            base.InvokeAsync(this.onBeginAnmeldungFuerRegionAusfuehrenDelegate, new object[] {
                        passwort,
                        regionNummer}, this.onEndAnmeldungFuerRegionAusfuehrenDelegate, this.onAnmeldungFuerRegionAusfuehrenCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.BeginGeraetRegistrieren(WettbewerbPortable.Core.WettbewerbService.Anmeldung anmeldung, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGeraetRegistrieren(anmeldung, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.EndGeraetRegistrieren(System.IAsyncResult result) {
            return base.Channel.EndGeraetRegistrieren(result);
        }
        
        private System.IAsyncResult OnBeginGeraetRegistrieren(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WettbewerbPortable.Core.WettbewerbService.Anmeldung anmeldung = ((WettbewerbPortable.Core.WettbewerbService.Anmeldung)(inValues[0]));
            return ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).BeginGeraetRegistrieren(anmeldung, callback, asyncState);
        }
        
        private object[] OnEndGeraetRegistrieren(System.IAsyncResult result) {
            bool retVal = ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).EndGeraetRegistrieren(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGeraetRegistrierenCompleted(object state) {
            if ((this.GeraetRegistrierenCompleted != null)) {
                System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.GeraetRegistrierenCompleted(this, new GeraetRegistrierenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GeraetRegistrierenAsync(WettbewerbPortable.Core.WettbewerbService.Anmeldung anmeldung) {
            this.GeraetRegistrierenAsync(anmeldung, null);
        }
        
        /// <remarks/>
        public void GeraetRegistrierenAsync(WettbewerbPortable.Core.WettbewerbService.Anmeldung anmeldung, object userState) {
            if ((this.onBeginGeraetRegistrierenDelegate == null)) {
                this.onBeginGeraetRegistrierenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.BeginOperationDelegate(this.OnBeginGeraetRegistrieren);
            }
            if ((this.onEndGeraetRegistrierenDelegate == null)) {
                this.onEndGeraetRegistrierenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.EndOperationDelegate(this.OnEndGeraetRegistrieren);
            }
            if ((this.onGeraetRegistrierenCompletedDelegate == null)) {
                this.onGeraetRegistrierenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGeraetRegistrierenCompleted);
            }
            base.InvokeAsync(this.onBeginGeraetRegistrierenDelegate, new object[] {
                        anmeldung}, this.onEndGeraetRegistrierenDelegate, this.onGeraetRegistrierenCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.BeginRegionAktualisieren(WettbewerbPortable.Core.WettbewerbService.Region region, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegionAktualisieren(region, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.EndRegionAktualisieren(System.IAsyncResult result) {
            return base.Channel.EndRegionAktualisieren(result);
        }
        
        private System.IAsyncResult OnBeginRegionAktualisieren(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WettbewerbPortable.Core.WettbewerbService.Region region = ((WettbewerbPortable.Core.WettbewerbService.Region)(inValues[0]));
            return ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).BeginRegionAktualisieren(region, callback, asyncState);
        }
        
        private object[] OnEndRegionAktualisieren(System.IAsyncResult result) {
            int retVal = ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).EndRegionAktualisieren(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRegionAktualisierenCompleted(object state) {
            if ((this.RegionAktualisierenCompleted != null)) {
                System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.RegionAktualisierenCompleted(this, new RegionAktualisierenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void RegionAktualisierenAsync(WettbewerbPortable.Core.WettbewerbService.Region region) {
            this.RegionAktualisierenAsync(region, null);
        }
        
        /// <remarks/>
        public void RegionAktualisierenAsync(WettbewerbPortable.Core.WettbewerbService.Region region, object userState) {
            if ((this.onBeginRegionAktualisierenDelegate == null)) {
                this.onBeginRegionAktualisierenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.BeginOperationDelegate(this.OnBeginRegionAktualisieren);
            }
            if ((this.onEndRegionAktualisierenDelegate == null)) {
                this.onEndRegionAktualisierenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.EndOperationDelegate(this.OnEndRegionAktualisieren);
            }
            if ((this.onRegionAktualisierenCompletedDelegate == null)) {
                this.onRegionAktualisierenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegionAktualisierenCompleted);
            }
            base.InvokeAsync(this.onBeginRegionAktualisierenDelegate, new object[] {
                        region}, this.onEndRegionAktualisierenDelegate, this.onRegionAktualisierenCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.BeginRegionHolen(int regionNummer, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegionHolen(regionNummer, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WettbewerbPortable.Core.WettbewerbService.Region WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.EndRegionHolen(System.IAsyncResult result) {
            return base.Channel.EndRegionHolen(result);
        }
        
        private System.IAsyncResult OnBeginRegionHolen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int regionNummer = ((int)(inValues[0]));
            return ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).BeginRegionHolen(regionNummer, callback, asyncState);
        }
        
        private object[] OnEndRegionHolen(System.IAsyncResult result) {
            WettbewerbPortable.Core.WettbewerbService.Region retVal = ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).EndRegionHolen(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRegionHolenCompleted(object state) {
            if ((this.RegionHolenCompleted != null)) {
                System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.RegionHolenCompleted(this, new RegionHolenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void RegionHolenAsync(int regionNummer) {
            this.RegionHolenAsync(regionNummer, null);
        }
        
        /// <remarks/>
        public void RegionHolenAsync(int regionNummer, object userState) {
            if ((this.onBeginRegionHolenDelegate == null)) {
                this.onBeginRegionHolenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.BeginOperationDelegate(this.OnBeginRegionHolen);
            }
            if ((this.onEndRegionHolenDelegate == null)) {
                this.onEndRegionHolenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.EndOperationDelegate(this.OnEndRegionHolen);
            }
            if ((this.onRegionHolenCompletedDelegate == null)) {
                this.onRegionHolenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegionHolenCompleted);
            }
            base.InvokeAsync(this.onBeginRegionHolenDelegate, new object[] {
                        regionNummer}, this.onEndRegionHolenDelegate, this.onRegionHolenCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.BeginTeilnehmerAktualisieren(WettbewerbPortable.Core.WettbewerbService.Teilnehmer teilnehmer, WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTeilnehmerAktualisieren(teilnehmer, wettbewerb, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.EndTeilnehmerAktualisieren(System.IAsyncResult result) {
            return base.Channel.EndTeilnehmerAktualisieren(result);
        }
        
        private System.IAsyncResult OnBeginTeilnehmerAktualisieren(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WettbewerbPortable.Core.WettbewerbService.Teilnehmer teilnehmer = ((WettbewerbPortable.Core.WettbewerbService.Teilnehmer)(inValues[0]));
            WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb = ((WettbewerbPortable.Core.WettbewerbService.Wettbewerb)(inValues[1]));
            return ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).BeginTeilnehmerAktualisieren(teilnehmer, wettbewerb, callback, asyncState);
        }
        
        private object[] OnEndTeilnehmerAktualisieren(System.IAsyncResult result) {
            int retVal = ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).EndTeilnehmerAktualisieren(result);
            return new object[] {
                    retVal};
        }
        
        private void OnTeilnehmerAktualisierenCompleted(object state) {
            if ((this.TeilnehmerAktualisierenCompleted != null)) {
                System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.TeilnehmerAktualisierenCompleted(this, new TeilnehmerAktualisierenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void TeilnehmerAktualisierenAsync(WettbewerbPortable.Core.WettbewerbService.Teilnehmer teilnehmer, WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb) {
            this.TeilnehmerAktualisierenAsync(teilnehmer, wettbewerb, null);
        }
        
        /// <remarks/>
        public void TeilnehmerAktualisierenAsync(WettbewerbPortable.Core.WettbewerbService.Teilnehmer teilnehmer, WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, object userState) {
            if ((this.onBeginTeilnehmerAktualisierenDelegate == null)) {
                this.onBeginTeilnehmerAktualisierenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.BeginOperationDelegate(this.OnBeginTeilnehmerAktualisieren);
            }
            if ((this.onEndTeilnehmerAktualisierenDelegate == null)) {
                this.onEndTeilnehmerAktualisierenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.EndOperationDelegate(this.OnEndTeilnehmerAktualisieren);
            }
            if ((this.onTeilnehmerAktualisierenCompletedDelegate == null)) {
                this.onTeilnehmerAktualisierenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTeilnehmerAktualisierenCompleted);
            }
            base.InvokeAsync(this.onBeginTeilnehmerAktualisierenDelegate, new object[] {
                        teilnehmer,
                        wettbewerb}, this.onEndTeilnehmerAktualisierenDelegate, this.onTeilnehmerAktualisierenCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.BeginTeilnehmerErstellen(WettbewerbPortable.Core.WettbewerbService.Teilnehmer teilnehmer, WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTeilnehmerErstellen(teilnehmer, wettbewerb, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.EndTeilnehmerErstellen(System.IAsyncResult result) {
            return base.Channel.EndTeilnehmerErstellen(result);
        }
        
        private System.IAsyncResult OnBeginTeilnehmerErstellen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WettbewerbPortable.Core.WettbewerbService.Teilnehmer teilnehmer = ((WettbewerbPortable.Core.WettbewerbService.Teilnehmer)(inValues[0]));
            WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb = ((WettbewerbPortable.Core.WettbewerbService.Wettbewerb)(inValues[1]));
            return ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).BeginTeilnehmerErstellen(teilnehmer, wettbewerb, callback, asyncState);
        }
        
        private object[] OnEndTeilnehmerErstellen(System.IAsyncResult result) {
            int retVal = ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).EndTeilnehmerErstellen(result);
            return new object[] {
                    retVal};
        }
        
        private void OnTeilnehmerErstellenCompleted(object state) {
            if ((this.TeilnehmerErstellenCompleted != null)) {
                System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.TeilnehmerErstellenCompleted(this, new TeilnehmerErstellenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void TeilnehmerErstellenAsync(WettbewerbPortable.Core.WettbewerbService.Teilnehmer teilnehmer, WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb) {
            this.TeilnehmerErstellenAsync(teilnehmer, wettbewerb, null);
        }
        
        /// <remarks/>
        public void TeilnehmerErstellenAsync(WettbewerbPortable.Core.WettbewerbService.Teilnehmer teilnehmer, WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, object userState) {
            if ((this.onBeginTeilnehmerErstellenDelegate == null)) {
                this.onBeginTeilnehmerErstellenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.BeginOperationDelegate(this.OnBeginTeilnehmerErstellen);
            }
            if ((this.onEndTeilnehmerErstellenDelegate == null)) {
                this.onEndTeilnehmerErstellenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.EndOperationDelegate(this.OnEndTeilnehmerErstellen);
            }
            if ((this.onTeilnehmerErstellenCompletedDelegate == null)) {
                this.onTeilnehmerErstellenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTeilnehmerErstellenCompleted);
            }
            base.InvokeAsync(this.onBeginTeilnehmerErstellenDelegate, new object[] {
                        teilnehmer,
                        wettbewerb}, this.onEndTeilnehmerErstellenDelegate, this.onTeilnehmerErstellenCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.BeginTeilnehmerLoeschen(WettbewerbPortable.Core.WettbewerbService.Teilnehmer teilnehmer, WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTeilnehmerLoeschen(teilnehmer, wettbewerb, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.EndTeilnehmerLoeschen(System.IAsyncResult result) {
            return base.Channel.EndTeilnehmerLoeschen(result);
        }
        
        private System.IAsyncResult OnBeginTeilnehmerLoeschen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WettbewerbPortable.Core.WettbewerbService.Teilnehmer teilnehmer = ((WettbewerbPortable.Core.WettbewerbService.Teilnehmer)(inValues[0]));
            WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb = ((WettbewerbPortable.Core.WettbewerbService.Wettbewerb)(inValues[1]));
            return ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).BeginTeilnehmerLoeschen(teilnehmer, wettbewerb, callback, asyncState);
        }
        
        private object[] OnEndTeilnehmerLoeschen(System.IAsyncResult result) {
            int retVal = ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).EndTeilnehmerLoeschen(result);
            return new object[] {
                    retVal};
        }
        
        private void OnTeilnehmerLoeschenCompleted(object state) {
            if ((this.TeilnehmerLoeschenCompleted != null)) {
                System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.TeilnehmerLoeschenCompleted(this, new TeilnehmerLoeschenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void TeilnehmerLoeschenAsync(WettbewerbPortable.Core.WettbewerbService.Teilnehmer teilnehmer, WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb) {
            this.TeilnehmerLoeschenAsync(teilnehmer, wettbewerb, null);
        }
        
        /// <remarks/>
        public void TeilnehmerLoeschenAsync(WettbewerbPortable.Core.WettbewerbService.Teilnehmer teilnehmer, WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, object userState) {
            if ((this.onBeginTeilnehmerLoeschenDelegate == null)) {
                this.onBeginTeilnehmerLoeschenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.BeginOperationDelegate(this.OnBeginTeilnehmerLoeschen);
            }
            if ((this.onEndTeilnehmerLoeschenDelegate == null)) {
                this.onEndTeilnehmerLoeschenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.EndOperationDelegate(this.OnEndTeilnehmerLoeschen);
            }
            if ((this.onTeilnehmerLoeschenCompletedDelegate == null)) {
                this.onTeilnehmerLoeschenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTeilnehmerLoeschenCompleted);
            }
            base.InvokeAsync(this.onBeginTeilnehmerLoeschenDelegate, new object[] {
                        teilnehmer,
                        wettbewerb}, this.onEndTeilnehmerLoeschenDelegate, this.onTeilnehmerLoeschenCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.BeginTierbewertungenErstellen(WettbewerbPortable.Core.WettbewerbService.Tierbewertung[] tierListe, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTierbewertungenErstellen(tierListe, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.EndTierbewertungenErstellen(System.IAsyncResult result) {
            return base.Channel.EndTierbewertungenErstellen(result);
        }
        
        private System.IAsyncResult OnBeginTierbewertungenErstellen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WettbewerbPortable.Core.WettbewerbService.Tierbewertung[] tierListe = ((WettbewerbPortable.Core.WettbewerbService.Tierbewertung[])(inValues[0]));
            return ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).BeginTierbewertungenErstellen(tierListe, callback, asyncState);
        }
        
        private object[] OnEndTierbewertungenErstellen(System.IAsyncResult result) {
            bool retVal = ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).EndTierbewertungenErstellen(result);
            return new object[] {
                    retVal};
        }
        
        private void OnTierbewertungenErstellenCompleted(object state) {
            if ((this.TierbewertungenErstellenCompleted != null)) {
                System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.TierbewertungenErstellenCompleted(this, new TierbewertungenErstellenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void TierbewertungenErstellenAsync(WettbewerbPortable.Core.WettbewerbService.Tierbewertung[] tierListe) {
            this.TierbewertungenErstellenAsync(tierListe, null);
        }
        
        /// <remarks/>
        public void TierbewertungenErstellenAsync(WettbewerbPortable.Core.WettbewerbService.Tierbewertung[] tierListe, object userState) {
            if ((this.onBeginTierbewertungenErstellenDelegate == null)) {
                this.onBeginTierbewertungenErstellenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.BeginOperationDelegate(this.OnBeginTierbewertungenErstellen);
            }
            if ((this.onEndTierbewertungenErstellenDelegate == null)) {
                this.onEndTierbewertungenErstellenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.EndOperationDelegate(this.OnEndTierbewertungenErstellen);
            }
            if ((this.onTierbewertungenErstellenCompletedDelegate == null)) {
                this.onTierbewertungenErstellenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTierbewertungenErstellenCompleted);
            }
            base.InvokeAsync(this.onBeginTierbewertungenErstellenDelegate, new object[] {
                        tierListe}, this.onEndTierbewertungenErstellenDelegate, this.onTierbewertungenErstellenCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.BeginVergleichsbewerterAktualisieren(WettbewerbPortable.Core.WettbewerbService.Teilnehmer teilnehmer, WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginVergleichsbewerterAktualisieren(teilnehmer, wettbewerb, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.EndVergleichsbewerterAktualisieren(System.IAsyncResult result) {
            return base.Channel.EndVergleichsbewerterAktualisieren(result);
        }
        
        private System.IAsyncResult OnBeginVergleichsbewerterAktualisieren(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WettbewerbPortable.Core.WettbewerbService.Teilnehmer teilnehmer = ((WettbewerbPortable.Core.WettbewerbService.Teilnehmer)(inValues[0]));
            WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb = ((WettbewerbPortable.Core.WettbewerbService.Wettbewerb)(inValues[1]));
            return ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).BeginVergleichsbewerterAktualisieren(teilnehmer, wettbewerb, callback, asyncState);
        }
        
        private object[] OnEndVergleichsbewerterAktualisieren(System.IAsyncResult result) {
            int retVal = ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).EndVergleichsbewerterAktualisieren(result);
            return new object[] {
                    retVal};
        }
        
        private void OnVergleichsbewerterAktualisierenCompleted(object state) {
            if ((this.VergleichsbewerterAktualisierenCompleted != null)) {
                System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.VergleichsbewerterAktualisierenCompleted(this, new VergleichsbewerterAktualisierenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void VergleichsbewerterAktualisierenAsync(WettbewerbPortable.Core.WettbewerbService.Teilnehmer teilnehmer, WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb) {
            this.VergleichsbewerterAktualisierenAsync(teilnehmer, wettbewerb, null);
        }
        
        /// <remarks/>
        public void VergleichsbewerterAktualisierenAsync(WettbewerbPortable.Core.WettbewerbService.Teilnehmer teilnehmer, WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, object userState) {
            if ((this.onBeginVergleichsbewerterAktualisierenDelegate == null)) {
                this.onBeginVergleichsbewerterAktualisierenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.BeginOperationDelegate(this.OnBeginVergleichsbewerterAktualisieren);
            }
            if ((this.onEndVergleichsbewerterAktualisierenDelegate == null)) {
                this.onEndVergleichsbewerterAktualisierenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.EndOperationDelegate(this.OnEndVergleichsbewerterAktualisieren);
            }
            if ((this.onVergleichsbewerterAktualisierenCompletedDelegate == null)) {
                this.onVergleichsbewerterAktualisierenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnVergleichsbewerterAktualisierenCompleted);
            }
            base.InvokeAsync(this.onBeginVergleichsbewerterAktualisierenDelegate, new object[] {
                        teilnehmer,
                        wettbewerb}, this.onEndVergleichsbewerterAktualisierenDelegate, this.onVergleichsbewerterAktualisierenCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.BeginVergleichsbewerterAnfordern(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginVergleichsbewerterAnfordern(wettbewerb, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WettbewerbPortable.Core.WettbewerbService.Teilnehmer WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.EndVergleichsbewerterAnfordern(System.IAsyncResult result) {
            return base.Channel.EndVergleichsbewerterAnfordern(result);
        }
        
        private System.IAsyncResult OnBeginVergleichsbewerterAnfordern(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb = ((WettbewerbPortable.Core.WettbewerbService.Wettbewerb)(inValues[0]));
            return ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).BeginVergleichsbewerterAnfordern(wettbewerb, callback, asyncState);
        }
        
        private object[] OnEndVergleichsbewerterAnfordern(System.IAsyncResult result) {
            WettbewerbPortable.Core.WettbewerbService.Teilnehmer retVal = ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).EndVergleichsbewerterAnfordern(result);
            return new object[] {
                    retVal};
        }
        
        private void OnVergleichsbewerterAnfordernCompleted(object state) {
            if ((this.VergleichsbewerterAnfordernCompleted != null)) {
                System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.VergleichsbewerterAnfordernCompleted(this, new VergleichsbewerterAnfordernCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void VergleichsbewerterAnfordernAsync(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb) {
            this.VergleichsbewerterAnfordernAsync(wettbewerb, null);
        }
        
        /// <remarks/>
        public void VergleichsbewerterAnfordernAsync(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, object userState) {
            if ((this.onBeginVergleichsbewerterAnfordernDelegate == null)) {
                this.onBeginVergleichsbewerterAnfordernDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.BeginOperationDelegate(this.OnBeginVergleichsbewerterAnfordern);
            }
            if ((this.onEndVergleichsbewerterAnfordernDelegate == null)) {
                this.onEndVergleichsbewerterAnfordernDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.EndOperationDelegate(this.OnEndVergleichsbewerterAnfordern);
            }
            if ((this.onVergleichsbewerterAnfordernCompletedDelegate == null)) {
                this.onVergleichsbewerterAnfordernCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnVergleichsbewerterAnfordernCompleted);
            }
            base.InvokeAsync(this.onBeginVergleichsbewerterAnfordernDelegate, new object[] {
                        wettbewerb}, this.onEndVergleichsbewerterAnfordernDelegate, this.onVergleichsbewerterAnfordernCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.BeginVergleichsbewerterErgebnisseAnfodern(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginVergleichsbewerterErgebnisseAnfodern(wettbewerb, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WettbewerbPortable.Core.WettbewerbService.Tierbewertung[] WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.EndVergleichsbewerterErgebnisseAnfodern(System.IAsyncResult result) {
            return base.Channel.EndVergleichsbewerterErgebnisseAnfodern(result);
        }
        
        private System.IAsyncResult OnBeginVergleichsbewerterErgebnisseAnfodern(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb = ((WettbewerbPortable.Core.WettbewerbService.Wettbewerb)(inValues[0]));
            return ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).BeginVergleichsbewerterErgebnisseAnfodern(wettbewerb, callback, asyncState);
        }
        
        private object[] OnEndVergleichsbewerterErgebnisseAnfodern(System.IAsyncResult result) {
            WettbewerbPortable.Core.WettbewerbService.Tierbewertung[] retVal = ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).EndVergleichsbewerterErgebnisseAnfodern(result);
            return new object[] {
                    retVal};
        }
        
        private void OnVergleichsbewerterErgebnisseAnfodernCompleted(object state) {
            if ((this.VergleichsbewerterErgebnisseAnfodernCompleted != null)) {
                System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.VergleichsbewerterErgebnisseAnfodernCompleted(this, new VergleichsbewerterErgebnisseAnfodernCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void VergleichsbewerterErgebnisseAnfodernAsync(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb) {
            this.VergleichsbewerterErgebnisseAnfodernAsync(wettbewerb, null);
        }
        
        /// <remarks/>
        public void VergleichsbewerterErgebnisseAnfodernAsync(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, object userState) {
            if ((this.onBeginVergleichsbewerterErgebnisseAnfodernDelegate == null)) {
                this.onBeginVergleichsbewerterErgebnisseAnfodernDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.BeginOperationDelegate(this.OnBeginVergleichsbewerterErgebnisseAnfodern);
            }
            if ((this.onEndVergleichsbewerterErgebnisseAnfodernDelegate == null)) {
                this.onEndVergleichsbewerterErgebnisseAnfodernDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.EndOperationDelegate(this.OnEndVergleichsbewerterErgebnisseAnfodern);
            }
            if ((this.onVergleichsbewerterErgebnisseAnfodernCompletedDelegate == null)) {
                this.onVergleichsbewerterErgebnisseAnfodernCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnVergleichsbewerterErgebnisseAnfodernCompleted);
            }
            base.InvokeAsync(this.onBeginVergleichsbewerterErgebnisseAnfodernDelegate, new object[] {
                        wettbewerb}, this.onEndVergleichsbewerterErgebnisseAnfodernDelegate, this.onVergleichsbewerterErgebnisseAnfodernCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.BeginVergleichsbewerterErstellen(WettbewerbPortable.Core.WettbewerbService.Teilnehmer teilnehmer, WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginVergleichsbewerterErstellen(teilnehmer, wettbewerb, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.EndVergleichsbewerterErstellen(System.IAsyncResult result) {
            return base.Channel.EndVergleichsbewerterErstellen(result);
        }
        
        private System.IAsyncResult OnBeginVergleichsbewerterErstellen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WettbewerbPortable.Core.WettbewerbService.Teilnehmer teilnehmer = ((WettbewerbPortable.Core.WettbewerbService.Teilnehmer)(inValues[0]));
            WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb = ((WettbewerbPortable.Core.WettbewerbService.Wettbewerb)(inValues[1]));
            return ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).BeginVergleichsbewerterErstellen(teilnehmer, wettbewerb, callback, asyncState);
        }
        
        private object[] OnEndVergleichsbewerterErstellen(System.IAsyncResult result) {
            int retVal = ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).EndVergleichsbewerterErstellen(result);
            return new object[] {
                    retVal};
        }
        
        private void OnVergleichsbewerterErstellenCompleted(object state) {
            if ((this.VergleichsbewerterErstellenCompleted != null)) {
                System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.VergleichsbewerterErstellenCompleted(this, new VergleichsbewerterErstellenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void VergleichsbewerterErstellenAsync(WettbewerbPortable.Core.WettbewerbService.Teilnehmer teilnehmer, WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb) {
            this.VergleichsbewerterErstellenAsync(teilnehmer, wettbewerb, null);
        }
        
        /// <remarks/>
        public void VergleichsbewerterErstellenAsync(WettbewerbPortable.Core.WettbewerbService.Teilnehmer teilnehmer, WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, object userState) {
            if ((this.onBeginVergleichsbewerterErstellenDelegate == null)) {
                this.onBeginVergleichsbewerterErstellenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.BeginOperationDelegate(this.OnBeginVergleichsbewerterErstellen);
            }
            if ((this.onEndVergleichsbewerterErstellenDelegate == null)) {
                this.onEndVergleichsbewerterErstellenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.EndOperationDelegate(this.OnEndVergleichsbewerterErstellen);
            }
            if ((this.onVergleichsbewerterErstellenCompletedDelegate == null)) {
                this.onVergleichsbewerterErstellenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnVergleichsbewerterErstellenCompleted);
            }
            base.InvokeAsync(this.onBeginVergleichsbewerterErstellenDelegate, new object[] {
                        teilnehmer,
                        wettbewerb}, this.onEndVergleichsbewerterErstellenDelegate, this.onVergleichsbewerterErstellenCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.BeginWettbewerbAktualisieren(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginWettbewerbAktualisieren(wettbewerb, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.EndWettbewerbAktualisieren(System.IAsyncResult result) {
            return base.Channel.EndWettbewerbAktualisieren(result);
        }
        
        private System.IAsyncResult OnBeginWettbewerbAktualisieren(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb = ((WettbewerbPortable.Core.WettbewerbService.Wettbewerb)(inValues[0]));
            return ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).BeginWettbewerbAktualisieren(wettbewerb, callback, asyncState);
        }
        
        private object[] OnEndWettbewerbAktualisieren(System.IAsyncResult result) {
            int retVal = ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).EndWettbewerbAktualisieren(result);
            return new object[] {
                    retVal};
        }
        
        private void OnWettbewerbAktualisierenCompleted(object state) {
            if ((this.WettbewerbAktualisierenCompleted != null)) {
                System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.WettbewerbAktualisierenCompleted(this, new WettbewerbAktualisierenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void WettbewerbAktualisierenAsync(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb) {
            this.WettbewerbAktualisierenAsync(wettbewerb, null);
        }
        
        /// <remarks/>
        public void WettbewerbAktualisierenAsync(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, object userState) {
            if ((this.onBeginWettbewerbAktualisierenDelegate == null)) {
                this.onBeginWettbewerbAktualisierenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.BeginOperationDelegate(this.OnBeginWettbewerbAktualisieren);
            }
            if ((this.onEndWettbewerbAktualisierenDelegate == null)) {
                this.onEndWettbewerbAktualisierenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.EndOperationDelegate(this.OnEndWettbewerbAktualisieren);
            }
            if ((this.onWettbewerbAktualisierenCompletedDelegate == null)) {
                this.onWettbewerbAktualisierenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnWettbewerbAktualisierenCompleted);
            }
            base.InvokeAsync(this.onBeginWettbewerbAktualisierenDelegate, new object[] {
                        wettbewerb}, this.onEndWettbewerbAktualisierenDelegate, this.onWettbewerbAktualisierenCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.BeginWettbewerbErstellen(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginWettbewerbErstellen(wettbewerb, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.EndWettbewerbErstellen(System.IAsyncResult result) {
            return base.Channel.EndWettbewerbErstellen(result);
        }
        
        private System.IAsyncResult OnBeginWettbewerbErstellen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb = ((WettbewerbPortable.Core.WettbewerbService.Wettbewerb)(inValues[0]));
            return ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).BeginWettbewerbErstellen(wettbewerb, callback, asyncState);
        }
        
        private object[] OnEndWettbewerbErstellen(System.IAsyncResult result) {
            int retVal = ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).EndWettbewerbErstellen(result);
            return new object[] {
                    retVal};
        }
        
        private void OnWettbewerbErstellenCompleted(object state) {
            if ((this.WettbewerbErstellenCompleted != null)) {
                System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.WettbewerbErstellenCompleted(this, new WettbewerbErstellenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void WettbewerbErstellenAsync(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb) {
            this.WettbewerbErstellenAsync(wettbewerb, null);
        }
        
        /// <remarks/>
        public void WettbewerbErstellenAsync(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, object userState) {
            if ((this.onBeginWettbewerbErstellenDelegate == null)) {
                this.onBeginWettbewerbErstellenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.BeginOperationDelegate(this.OnBeginWettbewerbErstellen);
            }
            if ((this.onEndWettbewerbErstellenDelegate == null)) {
                this.onEndWettbewerbErstellenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.EndOperationDelegate(this.OnEndWettbewerbErstellen);
            }
            if ((this.onWettbewerbErstellenCompletedDelegate == null)) {
                this.onWettbewerbErstellenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnWettbewerbErstellenCompleted);
            }
            base.InvokeAsync(this.onBeginWettbewerbErstellenDelegate, new object[] {
                        wettbewerb}, this.onEndWettbewerbErstellenDelegate, this.onWettbewerbErstellenCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.BeginIstWettbewerbAbgeschlossen(string wettbewerbId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIstWettbewerbAbgeschlossen(wettbewerbId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.EndIstWettbewerbAbgeschlossen(System.IAsyncResult result) {
            return base.Channel.EndIstWettbewerbAbgeschlossen(result);
        }
        
        private System.IAsyncResult OnBeginIstWettbewerbAbgeschlossen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string wettbewerbId = ((string)(inValues[0]));
            return ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).BeginIstWettbewerbAbgeschlossen(wettbewerbId, callback, asyncState);
        }
        
        private object[] OnEndIstWettbewerbAbgeschlossen(System.IAsyncResult result) {
            bool retVal = ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).EndIstWettbewerbAbgeschlossen(result);
            return new object[] {
                    retVal};
        }
        
        private void OnIstWettbewerbAbgeschlossenCompleted(object state) {
            if ((this.IstWettbewerbAbgeschlossenCompleted != null)) {
                System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.IstWettbewerbAbgeschlossenCompleted(this, new IstWettbewerbAbgeschlossenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void IstWettbewerbAbgeschlossenAsync(string wettbewerbId) {
            this.IstWettbewerbAbgeschlossenAsync(wettbewerbId, null);
        }
        
        /// <remarks/>
        public void IstWettbewerbAbgeschlossenAsync(string wettbewerbId, object userState) {
            if ((this.onBeginIstWettbewerbAbgeschlossenDelegate == null)) {
                this.onBeginIstWettbewerbAbgeschlossenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.BeginOperationDelegate(this.OnBeginIstWettbewerbAbgeschlossen);
            }
            if ((this.onEndIstWettbewerbAbgeschlossenDelegate == null)) {
                this.onEndIstWettbewerbAbgeschlossenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.EndOperationDelegate(this.OnEndIstWettbewerbAbgeschlossen);
            }
            if ((this.onIstWettbewerbAbgeschlossenCompletedDelegate == null)) {
                this.onIstWettbewerbAbgeschlossenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIstWettbewerbAbgeschlossenCompleted);
            }
            base.InvokeAsync(this.onBeginIstWettbewerbAbgeschlossenDelegate, new object[] {
                        wettbewerbId}, this.onEndIstWettbewerbAbgeschlossenDelegate, this.onIstWettbewerbAbgeschlossenCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.BeginWettbewerbFreigabeAufheben(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginWettbewerbFreigabeAufheben(wettbewerb, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.EndWettbewerbFreigabeAufheben(System.IAsyncResult result) {
            return base.Channel.EndWettbewerbFreigabeAufheben(result);
        }
        
        private System.IAsyncResult OnBeginWettbewerbFreigabeAufheben(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb = ((WettbewerbPortable.Core.WettbewerbService.Wettbewerb)(inValues[0]));
            return ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).BeginWettbewerbFreigabeAufheben(wettbewerb, callback, asyncState);
        }
        
        private object[] OnEndWettbewerbFreigabeAufheben(System.IAsyncResult result) {
            bool retVal = ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).EndWettbewerbFreigabeAufheben(result);
            return new object[] {
                    retVal};
        }
        
        private void OnWettbewerbFreigabeAufhebenCompleted(object state) {
            if ((this.WettbewerbFreigabeAufhebenCompleted != null)) {
                System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.WettbewerbFreigabeAufhebenCompleted(this, new WettbewerbFreigabeAufhebenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void WettbewerbFreigabeAufhebenAsync(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb) {
            this.WettbewerbFreigabeAufhebenAsync(wettbewerb, null);
        }
        
        /// <remarks/>
        public void WettbewerbFreigabeAufhebenAsync(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, object userState) {
            if ((this.onBeginWettbewerbFreigabeAufhebenDelegate == null)) {
                this.onBeginWettbewerbFreigabeAufhebenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.BeginOperationDelegate(this.OnBeginWettbewerbFreigabeAufheben);
            }
            if ((this.onEndWettbewerbFreigabeAufhebenDelegate == null)) {
                this.onEndWettbewerbFreigabeAufhebenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.EndOperationDelegate(this.OnEndWettbewerbFreigabeAufheben);
            }
            if ((this.onWettbewerbFreigabeAufhebenCompletedDelegate == null)) {
                this.onWettbewerbFreigabeAufhebenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnWettbewerbFreigabeAufhebenCompleted);
            }
            base.InvokeAsync(this.onBeginWettbewerbFreigabeAufhebenDelegate, new object[] {
                        wettbewerb}, this.onEndWettbewerbFreigabeAufhebenDelegate, this.onWettbewerbFreigabeAufhebenCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.BeginWettbewerbFreigeben(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginWettbewerbFreigeben(wettbewerb, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.EndWettbewerbFreigeben(System.IAsyncResult result) {
            return base.Channel.EndWettbewerbFreigeben(result);
        }
        
        private System.IAsyncResult OnBeginWettbewerbFreigeben(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb = ((WettbewerbPortable.Core.WettbewerbService.Wettbewerb)(inValues[0]));
            return ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).BeginWettbewerbFreigeben(wettbewerb, callback, asyncState);
        }
        
        private object[] OnEndWettbewerbFreigeben(System.IAsyncResult result) {
            int retVal = ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).EndWettbewerbFreigeben(result);
            return new object[] {
                    retVal};
        }
        
        private void OnWettbewerbFreigebenCompleted(object state) {
            if ((this.WettbewerbFreigebenCompleted != null)) {
                System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.WettbewerbFreigebenCompleted(this, new WettbewerbFreigebenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void WettbewerbFreigebenAsync(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb) {
            this.WettbewerbFreigebenAsync(wettbewerb, null);
        }
        
        /// <remarks/>
        public void WettbewerbFreigebenAsync(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, object userState) {
            if ((this.onBeginWettbewerbFreigebenDelegate == null)) {
                this.onBeginWettbewerbFreigebenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.BeginOperationDelegate(this.OnBeginWettbewerbFreigeben);
            }
            if ((this.onEndWettbewerbFreigebenDelegate == null)) {
                this.onEndWettbewerbFreigebenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.EndOperationDelegate(this.OnEndWettbewerbFreigeben);
            }
            if ((this.onWettbewerbFreigebenCompletedDelegate == null)) {
                this.onWettbewerbFreigebenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnWettbewerbFreigebenCompleted);
            }
            base.InvokeAsync(this.onBeginWettbewerbFreigebenDelegate, new object[] {
                        wettbewerb}, this.onEndWettbewerbFreigebenDelegate, this.onWettbewerbFreigebenCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.BeginWettbewerbLoeschen(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginWettbewerbLoeschen(wettbewerb, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.EndWettbewerbLoeschen(System.IAsyncResult result) {
            return base.Channel.EndWettbewerbLoeschen(result);
        }
        
        private System.IAsyncResult OnBeginWettbewerbLoeschen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb = ((WettbewerbPortable.Core.WettbewerbService.Wettbewerb)(inValues[0]));
            return ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).BeginWettbewerbLoeschen(wettbewerb, callback, asyncState);
        }
        
        private object[] OnEndWettbewerbLoeschen(System.IAsyncResult result) {
            int retVal = ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).EndWettbewerbLoeschen(result);
            return new object[] {
                    retVal};
        }
        
        private void OnWettbewerbLoeschenCompleted(object state) {
            if ((this.WettbewerbLoeschenCompleted != null)) {
                System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.WettbewerbLoeschenCompleted(this, new WettbewerbLoeschenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void WettbewerbLoeschenAsync(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb) {
            this.WettbewerbLoeschenAsync(wettbewerb, null);
        }
        
        /// <remarks/>
        public void WettbewerbLoeschenAsync(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, object userState) {
            if ((this.onBeginWettbewerbLoeschenDelegate == null)) {
                this.onBeginWettbewerbLoeschenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.BeginOperationDelegate(this.OnBeginWettbewerbLoeschen);
            }
            if ((this.onEndWettbewerbLoeschenDelegate == null)) {
                this.onEndWettbewerbLoeschenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.EndOperationDelegate(this.OnEndWettbewerbLoeschen);
            }
            if ((this.onWettbewerbLoeschenCompletedDelegate == null)) {
                this.onWettbewerbLoeschenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnWettbewerbLoeschenCompleted);
            }
            base.InvokeAsync(this.onBeginWettbewerbLoeschenDelegate, new object[] {
                        wettbewerb}, this.onEndWettbewerbLoeschenDelegate, this.onWettbewerbLoeschenCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.BeginTierbewertungFuerTeilnehmerHolen(string teilnehmerID, string wettbewerbId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTierbewertungFuerTeilnehmerHolen(teilnehmerID, wettbewerbId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WettbewerbPortable.Core.WettbewerbService.Tierbewertung[] WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.EndTierbewertungFuerTeilnehmerHolen(System.IAsyncResult result) {
            return base.Channel.EndTierbewertungFuerTeilnehmerHolen(result);
        }
        
        private System.IAsyncResult OnBeginTierbewertungFuerTeilnehmerHolen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string teilnehmerID = ((string)(inValues[0]));
            string wettbewerbId = ((string)(inValues[1]));
            return ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).BeginTierbewertungFuerTeilnehmerHolen(teilnehmerID, wettbewerbId, callback, asyncState);
        }
        
        private object[] OnEndTierbewertungFuerTeilnehmerHolen(System.IAsyncResult result) {
            WettbewerbPortable.Core.WettbewerbService.Tierbewertung[] retVal = ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).EndTierbewertungFuerTeilnehmerHolen(result);
            return new object[] {
                    retVal};
        }
        
        private void OnTierbewertungFuerTeilnehmerHolenCompleted(object state) {
            if ((this.TierbewertungFuerTeilnehmerHolenCompleted != null)) {
                System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.TierbewertungFuerTeilnehmerHolenCompleted(this, new TierbewertungFuerTeilnehmerHolenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void TierbewertungFuerTeilnehmerHolenAsync(string teilnehmerID, string wettbewerbId) {
            this.TierbewertungFuerTeilnehmerHolenAsync(teilnehmerID, wettbewerbId, null);
        }
        
        /// <remarks/>
        public void TierbewertungFuerTeilnehmerHolenAsync(string teilnehmerID, string wettbewerbId, object userState) {
            if ((this.onBeginTierbewertungFuerTeilnehmerHolenDelegate == null)) {
                this.onBeginTierbewertungFuerTeilnehmerHolenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.BeginOperationDelegate(this.OnBeginTierbewertungFuerTeilnehmerHolen);
            }
            if ((this.onEndTierbewertungFuerTeilnehmerHolenDelegate == null)) {
                this.onEndTierbewertungFuerTeilnehmerHolenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.EndOperationDelegate(this.OnEndTierbewertungFuerTeilnehmerHolen);
            }
            if ((this.onTierbewertungFuerTeilnehmerHolenCompletedDelegate == null)) {
                this.onTierbewertungFuerTeilnehmerHolenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTierbewertungFuerTeilnehmerHolenCompleted);
            }
            base.InvokeAsync(this.onBeginTierbewertungFuerTeilnehmerHolenDelegate, new object[] {
                        teilnehmerID,
                        wettbewerbId}, this.onEndTierbewertungFuerTeilnehmerHolenDelegate, this.onTierbewertungFuerTeilnehmerHolenCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.BeginErsteTierbewertungFuerTeilnehmerHolen(string teilnehmerID, string wettbewerbId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginErsteTierbewertungFuerTeilnehmerHolen(teilnehmerID, wettbewerbId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WettbewerbPortable.Core.WettbewerbService.Tierbewertung WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap.EndErsteTierbewertungFuerTeilnehmerHolen(System.IAsyncResult result) {
            return base.Channel.EndErsteTierbewertungFuerTeilnehmerHolen(result);
        }
        
        private System.IAsyncResult OnBeginErsteTierbewertungFuerTeilnehmerHolen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string teilnehmerID = ((string)(inValues[0]));
            string wettbewerbId = ((string)(inValues[1]));
            return ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).BeginErsteTierbewertungFuerTeilnehmerHolen(teilnehmerID, wettbewerbId, callback, asyncState);
        }
        
        private object[] OnEndErsteTierbewertungFuerTeilnehmerHolen(System.IAsyncResult result) {
            WettbewerbPortable.Core.WettbewerbService.Tierbewertung retVal = ((WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap)(this)).EndErsteTierbewertungFuerTeilnehmerHolen(result);
            return new object[] {
                    retVal};
        }
        
        private void OnErsteTierbewertungFuerTeilnehmerHolenCompleted(object state) {
            if ((this.ErsteTierbewertungFuerTeilnehmerHolenCompleted != null)) {
                System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.ErsteTierbewertungFuerTeilnehmerHolenCompleted(this, new ErsteTierbewertungFuerTeilnehmerHolenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ErsteTierbewertungFuerTeilnehmerHolenAsync(string teilnehmerID, string wettbewerbId) {
            this.ErsteTierbewertungFuerTeilnehmerHolenAsync(teilnehmerID, wettbewerbId, null);
        }
        
        /// <remarks/>
        public void ErsteTierbewertungFuerTeilnehmerHolenAsync(string teilnehmerID, string wettbewerbId, object userState) {
            if ((this.onBeginErsteTierbewertungFuerTeilnehmerHolenDelegate == null)) {
                this.onBeginErsteTierbewertungFuerTeilnehmerHolenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.BeginOperationDelegate(this.OnBeginErsteTierbewertungFuerTeilnehmerHolen);
            }
            if ((this.onEndErsteTierbewertungFuerTeilnehmerHolenDelegate == null)) {
                this.onEndErsteTierbewertungFuerTeilnehmerHolenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.EndOperationDelegate(this.OnEndErsteTierbewertungFuerTeilnehmerHolen);
            }
            if ((this.onErsteTierbewertungFuerTeilnehmerHolenCompletedDelegate == null)) {
                this.onErsteTierbewertungFuerTeilnehmerHolenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnErsteTierbewertungFuerTeilnehmerHolenCompleted);
            }
            base.InvokeAsync(this.onBeginErsteTierbewertungFuerTeilnehmerHolenDelegate, new object[] {
                        teilnehmerID,
                        wettbewerbId}, this.onEndErsteTierbewertungFuerTeilnehmerHolenDelegate, this.onErsteTierbewertungFuerTeilnehmerHolenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        /// <remarks/>
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<WebServiceTestSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        /// <remarks/>
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<WebServiceTestSoap>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap CreateChannel() {
            return new WebServiceTestSoapClientChannel(this);
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.WebServiceTestSoap)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.MaxReceivedMessageSize = int.MaxValue;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.WebServiceTestSoap)) {
                return new System.ServiceModel.EndpointAddress("http://service.example/WettbewerbService.asmx");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return WebServiceTestSoapClient.GetBindingForEndpoint(EndpointConfiguration.WebServiceTestSoap);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return WebServiceTestSoapClient.GetEndpointAddress(EndpointConfiguration.WebServiceTestSoap);
        }
        
        private class WebServiceTestSoapClientChannel : System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>.ChannelBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap>, WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap {
            
            public WebServiceTestSoapClientChannel(System.ServiceModel.ClientBase<WettbewerbPortable.Core.WettbewerbService.WebServiceTestSoap> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginHelloWorld(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("HelloWorld", _args, callback, asyncState);
                return _result;
            }
            
            public string EndHelloWorld(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("HelloWorld", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginAlleWettbewerbeFuerRegionHolen(int regionNummer, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = regionNummer;
                System.IAsyncResult _result = base.BeginInvoke("AlleWettbewerbeFuerRegionHolen", _args, callback, asyncState);
                return _result;
            }
            
            public WettbewerbPortable.Core.WettbewerbService.Wettbewerb[] EndAlleWettbewerbeFuerRegionHolen(System.IAsyncResult result) {
                object[] _args = new object[0];
                WettbewerbPortable.Core.WettbewerbService.Wettbewerb[] _result = ((WettbewerbPortable.Core.WettbewerbService.Wettbewerb[])(base.EndInvoke("AlleWettbewerbeFuerRegionHolen", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginAlleVerfuegbareRegionenHolen(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("AlleVerfuegbareRegionenHolen", _args, callback, asyncState);
                return _result;
            }
            
            public WettbewerbPortable.Core.WettbewerbService.Region[] EndAlleVerfuegbareRegionenHolen(System.IAsyncResult result) {
                object[] _args = new object[0];
                WettbewerbPortable.Core.WettbewerbService.Region[] _result = ((WettbewerbPortable.Core.WettbewerbService.Region[])(base.EndInvoke("AlleVerfuegbareRegionenHolen", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginAlleVerfuegbareWettbewerbeFuerRegionHolen(int regionNummer, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = regionNummer;
                System.IAsyncResult _result = base.BeginInvoke("AlleVerfuegbareWettbewerbeFuerRegionHolen", _args, callback, asyncState);
                return _result;
            }
            
            public WettbewerbPortable.Core.WettbewerbService.Wettbewerb[] EndAlleVerfuegbareWettbewerbeFuerRegionHolen(System.IAsyncResult result) {
                object[] _args = new object[0];
                WettbewerbPortable.Core.WettbewerbService.Wettbewerb[] _result = ((WettbewerbPortable.Core.WettbewerbService.Wettbewerb[])(base.EndInvoke("AlleVerfuegbareWettbewerbeFuerRegionHolen", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginAnmeldungFuerRegionAusfuehren(string passwort, int regionNummer, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = passwort;
                _args[1] = regionNummer;
                System.IAsyncResult _result = base.BeginInvoke("AnmeldungFuerRegionAusfuehren", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndAnmeldungFuerRegionAusfuehren(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("AnmeldungFuerRegionAusfuehren", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGeraetRegistrieren(WettbewerbPortable.Core.WettbewerbService.Anmeldung anmeldung, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = anmeldung;
                System.IAsyncResult _result = base.BeginInvoke("GeraetRegistrieren", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndGeraetRegistrieren(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GeraetRegistrieren", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginRegionAktualisieren(WettbewerbPortable.Core.WettbewerbService.Region region, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = region;
                System.IAsyncResult _result = base.BeginInvoke("RegionAktualisieren", _args, callback, asyncState);
                return _result;
            }
            
            public int EndRegionAktualisieren(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("RegionAktualisieren", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginRegionHolen(int regionNummer, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = regionNummer;
                System.IAsyncResult _result = base.BeginInvoke("RegionHolen", _args, callback, asyncState);
                return _result;
            }
            
            public WettbewerbPortable.Core.WettbewerbService.Region EndRegionHolen(System.IAsyncResult result) {
                object[] _args = new object[0];
                WettbewerbPortable.Core.WettbewerbService.Region _result = ((WettbewerbPortable.Core.WettbewerbService.Region)(base.EndInvoke("RegionHolen", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginTeilnehmerAktualisieren(WettbewerbPortable.Core.WettbewerbService.Teilnehmer teilnehmer, WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = teilnehmer;
                _args[1] = wettbewerb;
                System.IAsyncResult _result = base.BeginInvoke("TeilnehmerAktualisieren", _args, callback, asyncState);
                return _result;
            }
            
            public int EndTeilnehmerAktualisieren(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("TeilnehmerAktualisieren", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginTeilnehmerErstellen(WettbewerbPortable.Core.WettbewerbService.Teilnehmer teilnehmer, WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = teilnehmer;
                _args[1] = wettbewerb;
                System.IAsyncResult _result = base.BeginInvoke("TeilnehmerErstellen", _args, callback, asyncState);
                return _result;
            }
            
            public int EndTeilnehmerErstellen(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("TeilnehmerErstellen", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginTeilnehmerLoeschen(WettbewerbPortable.Core.WettbewerbService.Teilnehmer teilnehmer, WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = teilnehmer;
                _args[1] = wettbewerb;
                System.IAsyncResult _result = base.BeginInvoke("TeilnehmerLoeschen", _args, callback, asyncState);
                return _result;
            }
            
            public int EndTeilnehmerLoeschen(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("TeilnehmerLoeschen", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginTierbewertungenErstellen(WettbewerbPortable.Core.WettbewerbService.Tierbewertung[] tierListe, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = tierListe;
                System.IAsyncResult _result = base.BeginInvoke("TierbewertungenErstellen", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndTierbewertungenErstellen(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("TierbewertungenErstellen", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginVergleichsbewerterAktualisieren(WettbewerbPortable.Core.WettbewerbService.Teilnehmer teilnehmer, WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = teilnehmer;
                _args[1] = wettbewerb;
                System.IAsyncResult _result = base.BeginInvoke("VergleichsbewerterAktualisieren", _args, callback, asyncState);
                return _result;
            }
            
            public int EndVergleichsbewerterAktualisieren(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("VergleichsbewerterAktualisieren", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginVergleichsbewerterAnfordern(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = wettbewerb;
                System.IAsyncResult _result = base.BeginInvoke("VergleichsbewerterAnfordern", _args, callback, asyncState);
                return _result;
            }
            
            public WettbewerbPortable.Core.WettbewerbService.Teilnehmer EndVergleichsbewerterAnfordern(System.IAsyncResult result) {
                object[] _args = new object[0];
                WettbewerbPortable.Core.WettbewerbService.Teilnehmer _result = ((WettbewerbPortable.Core.WettbewerbService.Teilnehmer)(base.EndInvoke("VergleichsbewerterAnfordern", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginVergleichsbewerterErgebnisseAnfodern(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = wettbewerb;
                System.IAsyncResult _result = base.BeginInvoke("VergleichsbewerterErgebnisseAnfodern", _args, callback, asyncState);
                return _result;
            }
            
            public WettbewerbPortable.Core.WettbewerbService.Tierbewertung[] EndVergleichsbewerterErgebnisseAnfodern(System.IAsyncResult result) {
                object[] _args = new object[0];
                WettbewerbPortable.Core.WettbewerbService.Tierbewertung[] _result = ((WettbewerbPortable.Core.WettbewerbService.Tierbewertung[])(base.EndInvoke("VergleichsbewerterErgebnisseAnfodern", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginVergleichsbewerterErstellen(WettbewerbPortable.Core.WettbewerbService.Teilnehmer teilnehmer, WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = teilnehmer;
                _args[1] = wettbewerb;
                System.IAsyncResult _result = base.BeginInvoke("VergleichsbewerterErstellen", _args, callback, asyncState);
                return _result;
            }
            
            public int EndVergleichsbewerterErstellen(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("VergleichsbewerterErstellen", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginWettbewerbAktualisieren(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = wettbewerb;
                System.IAsyncResult _result = base.BeginInvoke("WettbewerbAktualisieren", _args, callback, asyncState);
                return _result;
            }
            
            public int EndWettbewerbAktualisieren(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("WettbewerbAktualisieren", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginWettbewerbErstellen(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = wettbewerb;
                System.IAsyncResult _result = base.BeginInvoke("WettbewerbErstellen", _args, callback, asyncState);
                return _result;
            }
            
            public int EndWettbewerbErstellen(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("WettbewerbErstellen", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginIstWettbewerbAbgeschlossen(string wettbewerbId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = wettbewerbId;
                System.IAsyncResult _result = base.BeginInvoke("IstWettbewerbAbgeschlossen", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndIstWettbewerbAbgeschlossen(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("IstWettbewerbAbgeschlossen", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginWettbewerbFreigabeAufheben(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = wettbewerb;
                System.IAsyncResult _result = base.BeginInvoke("WettbewerbFreigabeAufheben", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndWettbewerbFreigabeAufheben(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("WettbewerbFreigabeAufheben", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginWettbewerbFreigeben(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = wettbewerb;
                System.IAsyncResult _result = base.BeginInvoke("WettbewerbFreigeben", _args, callback, asyncState);
                return _result;
            }
            
            public int EndWettbewerbFreigeben(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("WettbewerbFreigeben", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginWettbewerbLoeschen(WettbewerbPortable.Core.WettbewerbService.Wettbewerb wettbewerb, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = wettbewerb;
                System.IAsyncResult _result = base.BeginInvoke("WettbewerbLoeschen", _args, callback, asyncState);
                return _result;
            }
            
            public int EndWettbewerbLoeschen(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("WettbewerbLoeschen", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginTierbewertungFuerTeilnehmerHolen(string teilnehmerID, string wettbewerbId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = teilnehmerID;
                _args[1] = wettbewerbId;
                System.IAsyncResult _result = base.BeginInvoke("TierbewertungFuerTeilnehmerHolen", _args, callback, asyncState);
                return _result;
            }
            
            public WettbewerbPortable.Core.WettbewerbService.Tierbewertung[] EndTierbewertungFuerTeilnehmerHolen(System.IAsyncResult result) {
                object[] _args = new object[0];
                WettbewerbPortable.Core.WettbewerbService.Tierbewertung[] _result = ((WettbewerbPortable.Core.WettbewerbService.Tierbewertung[])(base.EndInvoke("TierbewertungFuerTeilnehmerHolen", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginErsteTierbewertungFuerTeilnehmerHolen(string teilnehmerID, string wettbewerbId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = teilnehmerID;
                _args[1] = wettbewerbId;
                System.IAsyncResult _result = base.BeginInvoke("ErsteTierbewertungFuerTeilnehmerHolen", _args, callback, asyncState);
                return _result;
            }
            
            public WettbewerbPortable.Core.WettbewerbService.Tierbewertung EndErsteTierbewertungFuerTeilnehmerHolen(System.IAsyncResult result) {
                object[] _args = new object[0];
                WettbewerbPortable.Core.WettbewerbService.Tierbewertung _result = ((WettbewerbPortable.Core.WettbewerbService.Tierbewertung)(base.EndInvoke("ErsteTierbewertungFuerTeilnehmerHolen", _args, result)));
                return _result;
            }
        }
        
        /// <remarks/>
        public enum EndpointConfiguration {
            
            /// <remarks/>
            WebServiceTestSoap,
        }
    }
}
