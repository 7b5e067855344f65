namespace PCIPED_HASim.HSMCrypto {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://mthsmws.telsalio.com/")]
    public partial class IPADPKIAuthRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public byte KeyType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public byte[] DeviceCert;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public byte[] Challenge;
        
        public IPADPKIAuthRequestBody() {
        }
        
        public IPADPKIAuthRequestBody(byte KeyType, byte[] DeviceCert, byte[] Challenge) {
            this.KeyType = KeyType;
            this.DeviceCert = DeviceCert;
            this.Challenge = Challenge;
        }
    }
}
