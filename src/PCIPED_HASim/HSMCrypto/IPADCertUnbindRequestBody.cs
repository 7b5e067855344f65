namespace PCIPED_HASim.HSMCrypto {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://mthsmws.telsalio.com/")]
    public partial class IPADCertUnbindRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public byte KeyType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public byte[] Challenge;
        
        public IPADCertUnbindRequestBody() {
        }
        
        public IPADCertUnbindRequestBody(byte KeyType, byte[] Challenge) {
            this.KeyType = KeyType;
            this.Challenge = Challenge;
        }
    }
}
