namespace EVTATEC.ServDestiDPClient {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPX1_ServTranfMsgFich_svc/1", ConfigurationName="ServDestiDPClient.IServDestiDP")]
    public interface IServDestiDP {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1/IServDestiEntre/InitierEnvoi", ReplyAction="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1/IServDestiEntre/InitierEnvoiRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EVTATEC.ExceptionRalnevo), Action="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1/IServDestiEntre/InitierEnvoiEx" +
            "ceptionRalnevoFault", Name="ExceptionRalnevo", Namespace="http://COD1_V4OutilBase_cpo/1")]
        EVTATEC.ServDestiDPClient.InitierEnvoiResponse InitierEnvoi(EVTATEC.ServDestiDPClient.InitierEnvoiRequest request);
        
        /// Information sur la fonction contractuelle EnvoyerLotFichier()
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1/IServDestiEntre/EnvoyerLotFichier", ReplyAction="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1/IServDestiEntre/EnvoyerLotFichierR" +
            "esponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EVTATEC.ExceptionRalnevo), Action="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1/IServDestiEntre/EnvoyerLotFichierEx" +
            "ceptionRalnevoFault", Name="ExceptionRalnevo", Namespace="http://COD1_V4OutilBase_cpo/1")]
        EVTATEC.ServDestiDPClient.EnvoyerLotFichierResponse EnvoyerLotFichier(EVTATEC.ServDestiDPClient.EnvoyerLotFichierRequest request);
        
        /// Information sur la fonction contractuelle CorrellerEnvoyer()
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1/IServDestiEntre/CorrellerEnvoyer", ReplyAction="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1/IServDestiEntre/CorrellerEnvoye" +
            "rResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EVTATEC.ExceptionRalnevo), Action="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1/IServDestiEntre/CorrellerEnvoyerEx" +
            "ceptionRalnevoFault", Name="ExceptionRalnevo", Namespace="http://COD1_V4OutilBase_cpo/1")]
        EVTATEC.ServDestiDPClient.CorrellerEnvoyerResponse CorrellerEnvoyer(EVTATEC.ServDestiDPClient.CorrellerEnvoyerRequest request);
    }
}
