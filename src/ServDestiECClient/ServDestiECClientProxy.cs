namespace EVTATEC.ServDestiECClient {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CorrellerDemander", WrapperNamespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", IsWrapped=true)]
    public class CorrellerDemanderRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=0)]
        public string _strNoAccRecep;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=1)]
        public EVTATEC.ServDestiECClient.EnteteRALNEVO _objEntete;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=2)]
        public string _strErreur;
        
        public CorrellerDemanderRequest() {
        }
        
        public CorrellerDemanderRequest(string _strNoAccRecep, EVTATEC.ServDestiECClient.EnteteRALNEVO _objEntete, string _strErreur) {
            this._strNoAccRecep = _strNoAccRecep;
            this._objEntete = _objEntete;
            this._strErreur = _strErreur;
        }
    }
}

namespace EVTATEC.ServDestiECClient {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CorrellerDemanderResponse", WrapperNamespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", IsWrapped=true)]
    public class CorrellerDemanderResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=0)]
        public EVTATEC.ServDestiECClient.EnteteRALNEVO _objEntete;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1", Order=1)]
        public string _strErreur;
        
        public CorrellerDemanderResponse() {
        }
        
        public CorrellerDemanderResponse(EVTATEC.ServDestiECClient.EnteteRALNEVO _objEntete, string _strErreur) {
            this._objEntete = _objEntete;
            this._strErreur = _strErreur;
        }
    }
}

namespace EVTATEC.ServDestiECClient {
    
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ServDestiECClient : System.ServiceModel.ClientBase<EVTATEC.ServDestiECClient.IServDestiEC>, EVTATEC.ServDestiECClient.IServDestiEC {
        
        public ServDestiECClient() {
        }
        
        public ServDestiECClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServDestiECClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServDestiECClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServDestiECClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EVTATEC.ServDestiECClient.DemanderLotResponse EVTATEC.ServDestiECClient.IServDestiEC.DemanderLot(EVTATEC.ServDestiECClient.DemanderLotRequest request) {
            return base.Channel.DemanderLot(request);
        }
        
        public void DemanderLot(ref EVTATEC.ServDestiECClient.EnteteRALNEVO _objEnteteRALNEVO, string _strTypFormeFichEchg, ref byte[] _objRetour, ref string _strNomFich, ref string _strNoAccRecep, ref string _strErreur) {
            EVTATEC.ServDestiECClient.DemanderLotRequest inValue = new EVTATEC.ServDestiECClient.DemanderLotRequest();
            inValue._objEnteteRALNEVO = _objEnteteRALNEVO;
            inValue._strTypFormeFichEchg = _strTypFormeFichEchg;
            inValue._objRetour = _objRetour;
            inValue._strNomFich = _strNomFich;
            inValue._strNoAccRecep = _strNoAccRecep;
            inValue._strErreur = _strErreur;
            EVTATEC.ServDestiECClient.DemanderLotResponse retVal = ((EVTATEC.ServDestiECClient.IServDestiEC)(this)).DemanderLot(inValue);
            _objEnteteRALNEVO = retVal._objEnteteRALNEVO;
            _objRetour = retVal._objRetour;
            _strNomFich = retVal._strNomFich;
            _strNoAccRecep = retVal._strNoAccRecep;
            _strErreur = retVal._strErreur;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EVTATEC.ServDestiECClient.CorrellerDemanderResponse EVTATEC.ServDestiECClient.IServDestiEC.CorrellerDemander(EVTATEC.ServDestiECClient.CorrellerDemanderRequest request) {
            return base.Channel.CorrellerDemander(request);
        }
        
        public void CorrellerDemander(string _strNoAccRecep, ref EVTATEC.ServDestiECClient.EnteteRALNEVO _objEntete, ref string _strErreur) {
            EVTATEC.ServDestiECClient.CorrellerDemanderRequest inValue = new EVTATEC.ServDestiECClient.CorrellerDemanderRequest();
            inValue._strNoAccRecep = _strNoAccRecep;
            inValue._objEntete = _objEntete;
            inValue._strErreur = _strErreur;
            EVTATEC.ServDestiECClient.CorrellerDemanderResponse retVal = ((EVTATEC.ServDestiECClient.IServDestiEC)(this)).CorrellerDemander(inValue);
            _objEntete = retVal._objEntete;
            _strErreur = retVal._strErreur;
        }
    }
}
