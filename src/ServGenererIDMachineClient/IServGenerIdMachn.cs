namespace EVTATEC.ServGenererIDMachineClient {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://OPY1_ServGenerIdMachn_svc/1", ConfigurationName="ServGenererIDMachineClient.IServGenerIdMachn")]
    public interface IServGenerIdMachn {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://OPY1_ServGenerIdMachn_svc/1/IServGenerIdMachn/GenererIDMachine", ReplyAction="http://OPY1_ServGenerIdMachn_svc/1/IServGenerIdMachn/GenererIDMachineRespon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(EVTATEC.ExceptionRalnevoIntrn), Action="http://OPY1_ServGenerIdMachn_svc/1/IServGenerIdMachn/GenererIDMachineExceptio" +
            "nRalnevoIntrnFault", Name="ExceptionRalnevoIntrn", Namespace="http://COD1_V4OutilBase_cpo/1")]
        void GenererIDMachine(ref string _CodeErreur, string _strNoIntervenant, string _strIDUtilisateur, string _strMotDePasse, ref string _strIDMachine, ref string _strMotDePasseMachine);
        
        /// Information sur la fonction contractuelle ConfirmerGenerationIDMachine()
        [System.ServiceModel.OperationContractAttribute(Action="http://OPY1_ServGenerIdMachn_svc/1/IServGenerIdMachn/ConfirmerGenerationIDMachine", ReplyAction="http://OPY1_ServGenerIdMachn_svc/1/IServGenerIdMachn/ConfirmerGenerationIDMach" +
            "ineResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EVTATEC.ExceptionRalnevoIntrn), Action="http://OPY1_ServGenerIdMachn_svc/1/IServGenerIdMachn/ConfirmerGenerationIDMachi" +
            "neExceptionRalnevoIntrnFault", Name="ExceptionRalnevoIntrn", Namespace="http://COD1_V4OutilBase_cpo/1")]
        void ConfirmerGenerationIDMachine(ref string _CodeErreur, string _strNoIntervenant, string _strIDUtilisateur, string _strMotDePasse);
    }
}
