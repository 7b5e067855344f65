using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace PCIPED_HASim.HSMCrypto
{
    [DataContract(Namespace = "http://mthsmws.telsalio.com/")]
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class IPADCertRebindResponseBody
    {
        [DataMember(Order = 0)]
        public uint IPADCertRebindResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public byte[] SignedMessage;

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string oResultMsg;

        public IPADCertRebindResponseBody()
        {
        }

        public IPADCertRebindResponseBody(uint IPADCertRebindResult, byte[] SignedMessage, string oResultMsg)
        {
            this.IPADCertRebindResult = IPADCertRebindResult;
            this.SignedMessage = SignedMessage;
            this.oResultMsg = oResultMsg;
        }
    }
}
