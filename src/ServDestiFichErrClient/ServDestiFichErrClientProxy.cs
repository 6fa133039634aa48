namespace EVTATEC.ServDestiFichErrClient {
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

namespace EVTATEC.ServDestiFichErrClient {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DemanderLot", WrapperNamespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", IsWrapped=true)]
    public class DemanderLotRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=0)]
        public EVTATEC.ServDestiFichErrClient.EnteteRALNEVO _objEnteteRALNEVO;
        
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
        
        public DemanderLotRequest(EVTATEC.ServDestiFichErrClient.EnteteRALNEVO _objEnteteRALNEVO, string _strTypFormeFichEchg, byte[] _objRetour, string _strNomFich, string _strNoAccRecep, string _strErreur) {
            this._objEnteteRALNEVO = _objEnteteRALNEVO;
            this._strTypFormeFichEchg = _strTypFormeFichEchg;
            this._objRetour = _objRetour;
            this._strNomFich = _strNomFich;
            this._strNoAccRecep = _strNoAccRecep;
            this._strErreur = _strErreur;
        }
    }
}

namespace EVTATEC.ServDestiFichErrClient {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DemanderLotResponse", WrapperNamespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", IsWrapped=true)]
    public class DemanderLotResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=0)]
        public EVTATEC.ServDestiFichErrClient.EnteteRALNEVO _objEnteteRALNEVO;
        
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
        
        public DemanderLotResponse(EVTATEC.ServDestiFichErrClient.EnteteRALNEVO _objEnteteRALNEVO, byte[] _objRetour, string _strNomFich, string _strNoAccRecep, string _strErreur) {
            this._objEnteteRALNEVO = _objEnteteRALNEVO;
            this._objRetour = _objRetour;
            this._strNomFich = _strNomFich;
            this._strNoAccRecep = _strNoAccRecep;
            this._strErreur = _strErreur;
        }
    }
}

namespace EVTATEC.ServDestiFichErrClient {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CorrellerDemander", WrapperNamespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", IsWrapped=true)]
    public class CorrellerDemanderRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=0)]
        public string _strNoAccRecep;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=1)]
        public EVTATEC.ServDestiFichErrClient.EnteteRALNEVO _objEntete;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=2)]
        public string _strErreur;
        
        public CorrellerDemanderRequest() {
        }
        
        public CorrellerDemanderRequest(string _strNoAccRecep, EVTATEC.ServDestiFichErrClient.EnteteRALNEVO _objEntete, string _strErreur) {
            this._strNoAccRecep = _strNoAccRecep;
            this._objEntete = _objEntete;
            this._strErreur = _strErreur;
        }
    }
}

namespace EVTATEC.ServDestiFichErrClient {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CorrellerDemanderResponse", WrapperNamespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", IsWrapped=true)]
    public class CorrellerDemanderResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=0)]
        public EVTATEC.ServDestiFichErrClient.EnteteRALNEVO _objEntete;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=1)]
        public string _strErreur;
        
        public CorrellerDemanderResponse() {
        }
        
        public CorrellerDemanderResponse(EVTATEC.ServDestiFichErrClient.EnteteRALNEVO _objEntete, string _strErreur) {
            this._objEntete = _objEntete;
            this._strErreur = _strErreur;
        }
    }
}

namespace EVTATEC.ServDestiFichErrClient {
    
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ServDestiFichErrClient : System.ServiceModel.ClientBase<EVTATEC.ServDestiFichErrClient.IServDestiFichErr>, EVTATEC.ServDestiFichErrClient.IServDestiFichErr {
        
        public ServDestiFichErrClient() {
        }
        
        public ServDestiFichErrClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServDestiFichErrClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServDestiFichErrClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServDestiFichErrClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EVTATEC.ServDestiFichErrClient.DemanderLotResponse EVTATEC.ServDestiFichErrClient.IServDestiFichErr.DemanderLot(EVTATEC.ServDestiFichErrClient.DemanderLotRequest request) {
            return base.Channel.DemanderLot(request);
        }
        
        public void DemanderLot(ref EVTATEC.ServDestiFichErrClient.EnteteRALNEVO _objEnteteRALNEVO, string _strTypFormeFichEchg, ref byte[] _objRetour, ref string _strNomFich, ref string _strNoAccRecep, ref string _strErreur) {
            EVTATEC.ServDestiFichErrClient.DemanderLotRequest inValue = new EVTATEC.ServDestiFichErrClient.DemanderLotRequest();
            inValue._objEnteteRALNEVO = _objEnteteRALNEVO;
            inValue._strTypFormeFichEchg = _strTypFormeFichEchg;
            inValue._objRetour = _objRetour;
            inValue._strNomFich = _strNomFich;
            inValue._strNoAccRecep = _strNoAccRecep;
            inValue._strErreur = _strErreur;
            EVTATEC.ServDestiFichErrClient.DemanderLotResponse retVal = ((EVTATEC.ServDestiFichErrClient.IServDestiFichErr)(this)).DemanderLot(inValue);
            _objEnteteRALNEVO = retVal._objEnteteRALNEVO;
            _objRetour = retVal._objRetour;
            _strNomFich = retVal._strNomFich;
            _strNoAccRecep = retVal._strNoAccRecep;
            _strErreur = retVal._strErreur;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EVTATEC.ServDestiFichErrClient.CorrellerDemanderResponse EVTATEC.ServDestiFichErrClient.IServDestiFichErr.CorrellerDemander(EVTATEC.ServDestiFichErrClient.CorrellerDemanderRequest request) {
            return base.Channel.CorrellerDemander(request);
        }
        
        public void CorrellerDemander(string _strNoAccRecep, ref EVTATEC.ServDestiFichErrClient.EnteteRALNEVO _objEntete, ref string _strErreur) {
            EVTATEC.ServDestiFichErrClient.CorrellerDemanderRequest inValue = new EVTATEC.ServDestiFichErrClient.CorrellerDemanderRequest();
            inValue._strNoAccRecep = _strNoAccRecep;
            inValue._objEntete = _objEntete;
            inValue._strErreur = _strErreur;
            EVTATEC.ServDestiFichErrClient.CorrellerDemanderResponse retVal = ((EVTATEC.ServDestiFichErrClient.IServDestiFichErr)(this)).CorrellerDemander(inValue);
            _objEntete = retVal._objEntete;
            _strErreur = retVal._strErreur;
        }
    }
}
