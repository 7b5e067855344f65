namespace PCIPED_HASim.HSMCrypto {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://mthsmws.telsalio.com/")]
    public partial class IPADPKIAuthResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public uint IPADPKIAuthResult;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public byte[] SignedMessage;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public uint keyHash;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string oResultMsg;
        
        public IPADPKIAuthResponseBody() {
        }
        
        public IPADPKIAuthResponseBody(uint IPADPKIAuthResult, byte[] SignedMessage, uint keyHash, string oResultMsg) {
            this.IPADPKIAuthResult = IPADPKIAuthResult;
            this.SignedMessage = SignedMessage;
            this.keyHash = keyHash;
            this.oResultMsg = oResultMsg;
        }
    }
}
