namespace PCIPED_HASim.HSMCrypto {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://mthsmws.telsalio.com/")]
    public partial class IPADUseAuthKeyResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public uint IPADUseAuthKeyResult;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public byte[] Token;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public byte[] SignedMessage;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string oResultMsg;
        
        public IPADUseAuthKeyResponseBody() {
        }
        
        public IPADUseAuthKeyResponseBody(uint IPADUseAuthKeyResult, byte[] Token, byte[] SignedMessage, string oResultMsg) {
            this.IPADUseAuthKeyResult = IPADUseAuthKeyResult;
            this.Token = Token;
            this.SignedMessage = SignedMessage;
            this.oResultMsg = oResultMsg;
        }
    }
}
