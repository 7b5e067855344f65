namespace PCIPED_HASim.HSMCrypto {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://mthsmws.telsalio.com/")]
    public partial class IPADUpdateFixedKeyResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public uint IPADUpdateFixedKeyResult;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public byte[] SignedMessage;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public uint KCV;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string oResultMsg;
        
        public IPADUpdateFixedKeyResponseBody() {
        }
        
        public IPADUpdateFixedKeyResponseBody(uint IPADUpdateFixedKeyResult, byte[] SignedMessage, uint KCV, string oResultMsg) {
            this.IPADUpdateFixedKeyResult = IPADUpdateFixedKeyResult;
            this.SignedMessage = SignedMessage;
            this.KCV = KCV;
            this.oResultMsg = oResultMsg;
        }
    }
}
