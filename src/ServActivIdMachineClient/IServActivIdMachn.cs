namespace EVTATEC.ServActivIdMachineClient {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://OPY1_ServActivIdMachn_svc/1", ConfigurationName="ServActivIdMachineClient.IServActivIdMachn")]
    public interface IServActivIdMachn {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://OPY1_ServActivIdMachn_svc/1/IServActivIdMachn/ConfirmerActivationIdMachine", ReplyAction="http://OPY1_ServActivIdMachn_svc/1/IServActivIdMachn/ConfirmerActivationIdMachineRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EVTATEC.ExceptionRalnevoIntrn), Action="http://OPY1_ServActivIdMachn_svc/1/IServActivIdMachn/ConfirmerActivationIdMachineEx" +
            "ceptionRalnevoIntrnFault", Name="ExceptionRalnevoIntrn", Namespace="http://COD1_V4OutilBase_cpo/1")]
        void ConfirmerActivationIdMachine(ref string _CodeErreur, string _strNoIntervenant, string _strIDMachine, string _strAncienMotDePasse, string _strMotDePasseMachine);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://OPY1_ServActivIdMachn_svc/1/IServActivIdMachn/ActiverIDMachine", ReplyAction="http://OPY1_ServActivIdMachn_svc/1/IServActivIdMachn/ActiverIDMachineResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EVTATEC.ExceptionRalnevoIntrn), Action="http://OPY1_ServActivIdMachn_svc/1/IServActivIdMachn/ActiverIDMachineExceptionRalnevoIntr" +
            "nFault", Name="ExceptionRalnevoIntrn", Namespace="http://COD1_V4OutilBase_cpo/1")]
        void ActiverIDMachine(ref string _CodeErreur, string _strNoIntervenant, string _strIDMachine, string _strAncienMotDePasse, ref string _strMotDePasseMachine);
    }
}
