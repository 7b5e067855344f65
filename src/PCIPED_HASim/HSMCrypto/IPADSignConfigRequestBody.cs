namespace PCIPED_HASim.HSMCrypto {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://mthsmws.telsalio.com/")]
    public partial class IPADSignConfigRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public byte KeyType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public byte[] Challenge;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public byte[] Command;
        
        public IPADSignConfigRequestBody() {
        }
        
        public IPADSignConfigRequestBody(byte KeyType, byte[] Challenge, byte[] Command) {
            this.KeyType = KeyType;
            this.Challenge = Challenge;
            this.Command = Command;
        }
    }
}
