namespace EVTATEC.ServActivIdMachineClient {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ServActivIdMachnClient : System.ServiceModel.ClientBase<EVTATEC.ServActivIdMachineClient.IServActivIdMachn>, EVTATEC.ServActivIdMachineClient.IServActivIdMachn {
        
        public ServActivIdMachnClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public void ConfirmerActivationIdMachine(ref string _CodeErreur, string _strNoIntervenant, string _strIDMachine, string _strAncienMotDePasse, string _strMotDePasseMachine) {
            base.Channel.ConfirmerActivationIdMachine(ref _CodeErreur, _strNoIntervenant, _strIDMachine, _strAncienMotDePasse, _strMotDePasseMachine);
        }
        
        public void ActiverIDMachine(ref string _CodeErreur, string _strNoIntervenant, string _strIDMachine, string _strAncienMotDePasse, ref string _strMotDePasseMachine) {
            base.Channel.ActiverIDMachine(ref _CodeErreur, _strNoIntervenant, _strIDMachine, _strAncienMotDePasse, ref _strMotDePasseMachine);
        }
    }
}
