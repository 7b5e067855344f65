namespace PCIPED_HASim.HSMCrypto {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://mthsmws.telsalio.com/")]
    public partial class IPADSignConfigResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public uint IPADSignConfigResult;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public byte[] SignedMessage;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string oResultMsg;
        
        public IPADSignConfigResponseBody() {
        }
        
        public IPADSignConfigResponseBody(uint IPADSignConfigResult, byte[] SignedMessage, string oResultMsg) {
            this.IPADSignConfigResult = IPADSignConfigResult;
            this.SignedMessage = SignedMessage;
            this.oResultMsg = oResultMsg;
        }
    }
}
