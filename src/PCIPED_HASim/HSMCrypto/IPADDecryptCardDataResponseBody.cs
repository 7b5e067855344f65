using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace PCIPED_HASim.HSMCrypto
{
    [DataContract(Namespace = "http://mthsmws.telsalio.com/")]
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class IPADDecryptCardDataResponseBody
    {
        [DataMember(Order = 0)]
        public uint IPADDecryptCardDataResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string lpstrResultMsg;

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string lpstrTrack1Out;

        [DataMember(EmitDefaultValue = false, Order = 3)]
        public string lpstrTrack2Out;

        [DataMember(EmitDefaultValue = false, Order = 4)]
        public string lpstrTrack3Out;

        [DataMember(EmitDefaultValue = false, Order = 5)]
        public string lpstrMagnePrintOut;

        public IPADDecryptCardDataResponseBody()
        {
        }

        public IPADDecryptCardDataResponseBody(uint IPADDecryptCardDataResult, string lpstrResultMsg, string lpstrTrack1Out, string lpstrTrack2Out, string lpstrTrack3Out, string lpstrMagnePrintOut)
        {
            this.IPADDecryptCardDataResult = IPADDecryptCardDataResult;
            this.lpstrResultMsg = lpstrResultMsg;
            this.lpstrTrack1Out = lpstrTrack1Out;
            this.lpstrTrack2Out = lpstrTrack2Out;
            this.lpstrTrack3Out = lpstrTrack3Out;
            this.lpstrMagnePrintOut = lpstrMagnePrintOut;
        }
    }
}
