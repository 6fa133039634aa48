#pragma warning disable 1591

namespace EVTATEC.ServDestiDPClient {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EnteteRALNEVO", Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1")]
    [System.SerializableAttribute()]
    public class EnteteRALNEVO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdEntIntvnEchgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NoDevprLogclField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NoEchgFichField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EtatEchgFichField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IdEntIntvnEchg {
            get {
                return this.IdEntIntvnEchgField;
            }
            set {
                if ((object.ReferenceEquals(this.IdEntIntvnEchgField, value) != true)) {
                    this.IdEntIntvnEchgField = value;
                    this.RaisePropertyChanged("IdEntIntvnEchg");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NoDevprLogcl {
            get {
                return this.NoDevprLogclField;
            }
            set {
                if ((object.ReferenceEquals(this.NoDevprLogclField, value) != true)) {
                    this.NoDevprLogclField = value;
                    this.RaisePropertyChanged("NoDevprLogcl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NoEchgFich {
            get {
                return this.NoEchgFichField;
            }
            set {
                if ((object.ReferenceEquals(this.NoEchgFichField, value) != true)) {
                    this.NoEchgFichField = value;
                    this.RaisePropertyChanged("NoEchgFich");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string EtatEchgFich {
            get {
                return this.EtatEchgFichField;
            }
            set {
                if ((object.ReferenceEquals(this.EtatEchgFichField, value) != true)) {
                    this.EtatEchgFichField = value;
                    this.RaisePropertyChanged("EtatEchgFich");
                }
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

namespace EVTATEC {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExceptionRalnevoIntrn", Namespace="http://COD1_V4OutilBase_cpo/1")]
    [System.SerializableAttribute()]
    public class ExceptionRalnevoIntrn : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExceptionRalnevo", Namespace="http://COD1_V4OutilBase_cpo/1")]
    [System.SerializableAttribute()]
    public class ExceptionRalnevo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string MessageField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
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

namespace EVTATEC.ServDestiDPClient {
    using System.Runtime.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InitierEnvoi", WrapperNamespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class InitierEnvoiRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=0)]
        public EVTATEC.ServDestiDPClient.EnteteRALNEVO _objEnteteRALNEVO;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=1)]
        public string _strErreur;
        
        public InitierEnvoiRequest() {
        }
        
        public InitierEnvoiRequest(EVTATEC.ServDestiDPClient.EnteteRALNEVO _objEnteteRALNEVO, string _strErreur) {
            this._objEnteteRALNEVO = _objEnteteRALNEVO;
            this._strErreur = _strErreur;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InitierEnvoiResponse", WrapperNamespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class InitierEnvoiResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=0)]
        public EVTATEC.ServDestiDPClient.EnteteRALNEVO _objEnteteRALNEVO;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=1)]
        public string _strErreur;
        
        public InitierEnvoiResponse() {
        }
        
        public InitierEnvoiResponse(EVTATEC.ServDestiDPClient.EnteteRALNEVO _objEnteteRALNEVO, string _strErreur) {
            this._objEnteteRALNEVO = _objEnteteRALNEVO;
            this._strErreur = _strErreur;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EnvoyerLotFichier", WrapperNamespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class EnvoyerLotFichierRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=0)]
        public string _strTypFormeFichEchg;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=1)]
        public string _strNomFich;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=2)]
        public byte[] _objFichierAttache;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=3)]
        public string _strAccRecep;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=4)]
        public EVTATEC.ServDestiDPClient.EnteteRALNEVO _objEnteteRALNEVO;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=5)]
        public string _strErreur;
        
        public EnvoyerLotFichierRequest() {
        }
        
        public EnvoyerLotFichierRequest(string _strTypFormeFichEchg, string _strNomFich, byte[] _objFichierAttache, string _strAccRecep, EVTATEC.ServDestiDPClient.EnteteRALNEVO _objEnteteRALNEVO, string _strErreur) {
            this._strTypFormeFichEchg = _strTypFormeFichEchg;
            this._strNomFich = _strNomFich;
            this._objFichierAttache = _objFichierAttache;
            this._strAccRecep = _strAccRecep;
            this._objEnteteRALNEVO = _objEnteteRALNEVO;
            this._strErreur = _strErreur;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EnvoyerLotFichierResponse", WrapperNamespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class EnvoyerLotFichierResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=0)]
        public string _strAccRecep;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=1)]
        public EVTATEC.ServDestiDPClient.EnteteRALNEVO _objEnteteRALNEVO;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=2)]
        public string _strErreur;
        
        public EnvoyerLotFichierResponse() {
        }
        
        public EnvoyerLotFichierResponse(string _strAccRecep, EVTATEC.ServDestiDPClient.EnteteRALNEVO _objEnteteRALNEVO, string _strErreur) {
            this._strAccRecep = _strAccRecep;
            this._objEnteteRALNEVO = _objEnteteRALNEVO;
            this._strErreur = _strErreur;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CorrellerEnvoyer", WrapperNamespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CorrellerEnvoyerRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=0)]
        public string _strNoAccRecep;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=1)]
        public EVTATEC.ServDestiDPClient.EnteteRALNEVO _objEnteteRALNEVO;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=2)]
        public string _strErreur;
        
        public CorrellerEnvoyerRequest() {
        }
        
        public CorrellerEnvoyerRequest(string _strNoAccRecep, EVTATEC.ServDestiDPClient.EnteteRALNEVO _objEnteteRALNEVO, string _strErreur) {
            this._strNoAccRecep = _strNoAccRecep;
            this._objEnteteRALNEVO = _objEnteteRALNEVO;
            this._strErreur = _strErreur;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CorrellerEnvoyerResponse", WrapperNamespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CorrellerEnvoyerResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=0)]
        public EVTATEC.ServDestiDPClient.EnteteRALNEVO _objEnteteRALNEVO;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=1)]
        public string _strErreur;
        
        public CorrellerEnvoyerResponse() {
        }
        
        public CorrellerEnvoyerResponse(EVTATEC.ServDestiDPClient.EnteteRALNEVO _objEnteteRALNEVO, string _strErreur) {
            this._objEnteteRALNEVO = _objEnteteRALNEVO;
            this._strErreur = _strErreur;
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ServDestiDPClient : System.ServiceModel.ClientBase<EVTATEC.ServDestiDPClient.IServDestiDP>, EVTATEC.ServDestiDPClient.IServDestiDP {
        
        public ServDestiDPClient() {
        }
        
        public ServDestiDPClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServDestiDPClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServDestiDPClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServDestiDPClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        EVTATEC.ServDestiDPClient.InitierEnvoiResponse EVTATEC.ServDestiDPClient.IServDestiDP.InitierEnvoi(EVTATEC.ServDestiDPClient.InitierEnvoiRequest request) {
            return base.Channel.InitierEnvoi(request);
        }
        
        public void InitierEnvoi(ref EVTATEC.ServDestiDPClient.EnteteRALNEVO _objEnteteRALNEVO, ref string _strErreur) {
            EVTATEC.ServDestiDPClient.InitierEnvoiRequest inValue = new EVTATEC.ServDestiDPClient.InitierEnvoiRequest();
            inValue._objEnteteRALNEVO = _objEnteteRALNEVO;
            inValue._strErreur = _strErreur;
            EVTATEC.ServDestiDPClient.InitierEnvoiResponse retVal = ((EVTATEC.ServDestiDPClient.IServDestiDP)(this)).InitierEnvoi(inValue);
            _objEnteteRALNEVO = retVal._objEnteteRALNEVO;
            _strErreur = retVal._strErreur;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        EVTATEC.ServDestiDPClient.EnvoyerLotFichierResponse EVTATEC.ServDestiDPClient.IServDestiDP.EnvoyerLotFichier(EVTATEC.ServDestiDPClient.EnvoyerLotFichierRequest request) {
            return base.Channel.EnvoyerLotFichier(request);
        }
        
        public void EnvoyerLotFichier(string _strTypFormeFichEchg, string _strNomFich, byte[] _objFichierAttache, ref string _strAccRecep, ref EVTATEC.ServDestiDPClient.EnteteRALNEVO _objEnteteRALNEVO, ref string _strErreur) {
            EVTATEC.ServDestiDPClient.EnvoyerLotFichierRequest inValue = new EVTATEC.ServDestiDPClient.EnvoyerLotFichierRequest();
            inValue._strTypFormeFichEchg = _strTypFormeFichEchg;
            inValue._strNomFich = _strNomFich;
            inValue._objFichierAttache = _objFichierAttache;
            inValue._strAccRecep = _strAccRecep;
            inValue._objEnteteRALNEVO = _objEnteteRALNEVO;
            inValue._strErreur = _strErreur;
            EVTATEC.ServDestiDPClient.EnvoyerLotFichierResponse retVal = ((EVTATEC.ServDestiDPClient.IServDestiDP)(this)).EnvoyerLotFichier(inValue);
            _strAccRecep = retVal._strAccRecep;
            _objEnteteRALNEVO = retVal._objEnteteRALNEVO;
            _strErreur = retVal._strErreur;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        EVTATEC.ServDestiDPClient.CorrellerEnvoyerResponse EVTATEC.ServDestiDPClient.IServDestiDP.CorrellerEnvoyer(EVTATEC.ServDestiDPClient.CorrellerEnvoyerRequest request) {
            return base.Channel.CorrellerEnvoyer(request);
        }
        
        public void CorrellerEnvoyer(string _strNoAccRecep, ref EVTATEC.ServDestiDPClient.EnteteRALNEVO _objEnteteRALNEVO, ref string _strErreur) {
            EVTATEC.ServDestiDPClient.CorrellerEnvoyerRequest inValue = new EVTATEC.ServDestiDPClient.CorrellerEnvoyerRequest();
            inValue._strNoAccRecep = _strNoAccRecep;
            inValue._objEnteteRALNEVO = _objEnteteRALNEVO;
            inValue._strErreur = _strErreur;
            EVTATEC.ServDestiDPClient.CorrellerEnvoyerResponse retVal = ((EVTATEC.ServDestiDPClient.IServDestiDP)(this)).CorrellerEnvoyer(inValue);
            _objEnteteRALNEVO = retVal._objEnteteRALNEVO;
            _strErreur = retVal._strErreur;
        }
    }
}
namespace EVTATEC.ServDestiECClient {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EnteteRALNEVO", Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1")]
    [System.SerializableAttribute()]
    public class EnteteRALNEVO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdEntIntvnEchgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NoDevprLogclField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NoEchgFichField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EtatEchgFichField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IdEntIntvnEchg {
            get {
                return this.IdEntIntvnEchgField;
            }
            set {
                if ((object.ReferenceEquals(this.IdEntIntvnEchgField, value) != true)) {
                    this.IdEntIntvnEchgField = value;
                    this.RaisePropertyChanged("IdEntIntvnEchg");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NoDevprLogcl {
            get {
                return this.NoDevprLogclField;
            }
            set {
                if ((object.ReferenceEquals(this.NoDevprLogclField, value) != true)) {
                    this.NoDevprLogclField = value;
                    this.RaisePropertyChanged("NoDevprLogcl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NoEchgFich {
            get {
                return this.NoEchgFichField;
            }
            set {
                if ((object.ReferenceEquals(this.NoEchgFichField, value) != true)) {
                    this.NoEchgFichField = value;
                    this.RaisePropertyChanged("NoEchgFich");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string EtatEchgFich {
            get {
                return this.EtatEchgFichField;
            }
            set {
                if ((object.ReferenceEquals(this.EtatEchgFichField, value) != true)) {
                    this.EtatEchgFichField = value;
                    this.RaisePropertyChanged("EtatEchgFich");
                }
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


namespace EVTATEC.ServDestiECClient {
    using System.Runtime.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DemanderLot", WrapperNamespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class DemanderLotRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=0)]
        public EVTATEC.ServDestiECClient.EnteteRALNEVO _objEnteteRALNEVO;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=1)]
        public string _strTypFormeFichEchg;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=2)]
        public byte[] _objRetour;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=3)]
        public string _strNomFich;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=4)]
        public string _strNoAccRecep;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=5)]
        public string _strErreur;
        
        public DemanderLotRequest() {
        }
        
        public DemanderLotRequest(EVTATEC.ServDestiECClient.EnteteRALNEVO _objEnteteRALNEVO, string _strTypFormeFichEchg, byte[] _objRetour, string _strNomFich, string _strNoAccRecep, string _strErreur) {
            this._objEnteteRALNEVO = _objEnteteRALNEVO;
            this._strTypFormeFichEchg = _strTypFormeFichEchg;
            this._objRetour = _objRetour;
            this._strNomFich = _strNomFich;
            this._strNoAccRecep = _strNoAccRecep;
            this._strErreur = _strErreur;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DemanderLotResponse", WrapperNamespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class DemanderLotResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=0)]
        public EVTATEC.ServDestiECClient.EnteteRALNEVO _objEnteteRALNEVO;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=1)]
        public byte[] _objRetour;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=2)]
        public string _strNomFich;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=3)]
        public string _strNoAccRecep;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=4)]
        public string _strErreur;
        
        public DemanderLotResponse() {
        }
        
        public DemanderLotResponse(EVTATEC.ServDestiECClient.EnteteRALNEVO _objEnteteRALNEVO, byte[] _objRetour, string _strNomFich, string _strNoAccRecep, string _strErreur) {
            this._objEnteteRALNEVO = _objEnteteRALNEVO;
            this._objRetour = _objRetour;
            this._strNomFich = _strNomFich;
            this._strNoAccRecep = _strNoAccRecep;
            this._strErreur = _strErreur;
        }
    }
}

#pragma warning restore 1591
