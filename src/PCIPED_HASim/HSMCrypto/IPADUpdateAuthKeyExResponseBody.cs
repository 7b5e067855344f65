namespace PCIPED_HASim.HSMCrypto {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://mthsmws.telsalio.com/")]
    public partial class IPADUpdateAuthKeyExResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public uint IPADUpdateAuthKeyExResult;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public byte[] SignedMessage;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public uint DerivedKCV;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public uint BaseKCV;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string oResultMsg;
        
        public IPADUpdateAuthKeyExResponseBody() {
        }
        
        public IPADUpdateAuthKeyExResponseBody(uint IPADUpdateAuthKeyExResult, byte[] SignedMessage, uint DerivedKCV, uint BaseKCV, string oResultMsg) {
            this.IPADUpdateAuthKeyExResult = IPADUpdateAuthKeyExResult;
            this.SignedMessage = SignedMessage;
            this.DerivedKCV = DerivedKCV;
            this.BaseKCV = BaseKCV;
            this.oResultMsg = oResultMsg;
        }
    }
}
