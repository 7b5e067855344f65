namespace PCIPED_HASim.HSMCrypto {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://mthsmws.telsalio.com/")]
    public partial class IPADUseAuthKeyRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string TokenBDK;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public byte KeyType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public byte[] Token;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public byte[] DeviceCert;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public byte[] Challenge;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public byte[] KeyLabel;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public byte[] DeviceSN;
        
        public IPADUseAuthKeyRequestBody() {
        }
        
        public IPADUseAuthKeyRequestBody(string TokenBDK, byte KeyType, byte[] Token, byte[] DeviceCert, byte[] Challenge, byte[] KeyLabel, byte[] DeviceSN) {
            this.TokenBDK = TokenBDK;
            this.KeyType = KeyType;
            this.Token = Token;
            this.DeviceCert = DeviceCert;
            this.Challenge = Challenge;
            this.KeyLabel = KeyLabel;
            this.DeviceSN = DeviceSN;
        }
    }
}
