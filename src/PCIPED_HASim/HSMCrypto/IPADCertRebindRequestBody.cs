using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace PCIPED_HASim.HSMCrypto
{
    [DataContract(Namespace = "http://mthsmws.telsalio.com/")]
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class IPADCertRebindRequestBody
    {
        [DataMember(Order = 0)]
        public byte KeyType;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public byte[] Challenge;

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public byte[] CertNew;

        public IPADCertRebindRequestBody()
        {
        }

        public IPADCertRebindRequestBody(byte KeyType, byte[] Challenge, byte[] CertNew)
        {
            this.KeyType = KeyType;
            this.Challenge = Challenge;
            this.CertNew = CertNew;
        }
    }
}
