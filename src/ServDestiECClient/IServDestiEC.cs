namespace EVTATEC.ServDestiECClient {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.ralnevo.gouv.qc.ca/OPX1_ServTranfMsgFich_svc/1", ConfigurationName="ServDestiECClient.IServDestiEC")]
    public interface IServDestiEC {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1/IServDestiSorti/DemanderLot", ReplyAction="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1/IServDestiSorti/DemanderLotRespon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(EVTATEC.ExceptionRalnevo), Action="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1/IServDestiSorti/DemanderLotExce" +
            "ptionRalnevoFault", Name="ExceptionRalnevo", Namespace="http://COD1_V4OutilBase_cpo/1")]
        EVTATEC.ServDestiECClient.DemanderLotResponse DemanderLot(EVTATEC.ServDestiECClient.DemanderLotRequest request);
        
        /// Information sur la fonction contractuelle CorrellerDemander()
        [System.ServiceModel.OperationContractAttribute(Action="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1/IServDestiSorti/CorrellerDemander", ReplyAction="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1/IServDestiSorti/CorrellerDema" +
            "nderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EVTATEC.ExceptionRalnevo), Action="http://www.ralnevo.gouv.qc.ca/OPZ2_ServTranfMsgFich_svc/1/IServDestiSorti/CorrellerDemand" +
            "erExceptionRalnevoFault", Name="ExceptionRalnevo", Namespace="http://COD1_V4OutilBase_cpo/1")]
        EVTATEC.ServDestiECClient.CorrellerDemanderResponse CorrellerDemander(EVTATEC.ServDestiECClient.CorrellerDemanderRequest request);
    }
}
