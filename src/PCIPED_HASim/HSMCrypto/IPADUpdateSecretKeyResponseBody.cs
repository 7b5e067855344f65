namespace PCIPED_HASim.HSMCrypto {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://mthsmws.telsalio.com/")]
    public partial class IPADUpdateSecretKeyResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public uint IPADUpdateSecretKeyResult;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public byte[] SignedMessage;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public ulong KCV;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string oResultMsg;
        
        public IPADUpdateSecretKeyResponseBody() {
        }
        
        public IPADUpdateSecretKeyResponseBody(uint IPADUpdateSecretKeyResult, byte[] SignedMessage, ulong KCV, string oResultMsg) {
            this.IPADUpdateSecretKeyResult = IPADUpdateSecretKeyResult;
            this.SignedMessage = SignedMessage;
            this.KCV = KCV;
            this.oResultMsg = oResultMsg;
        }
    }
}
