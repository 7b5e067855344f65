namespace PCIPED_HASim.HSMCrypto {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://mthsmws.telsalio.com/")]
    public partial class IPADMfgRebindRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public byte ID;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public byte[] Challenge;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public byte[] CertSerialNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public byte[] CertNew;

        public IPADMfgRebindRequestBody() {
        }
        
        public IPADMfgRebindRequestBody(byte ID, byte[] Challenge, byte[] CertSerialNumber, byte[] CertNew) {
            this.ID = ID;
            this.Challenge = Challenge;
            this.CertSerialNumber = CertSerialNumber;
            this.CertNew = CertNew;
        }
    }
}
