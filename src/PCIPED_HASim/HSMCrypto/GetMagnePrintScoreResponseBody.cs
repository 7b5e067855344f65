using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace PCIPED_HASim.HSMCrypto
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DataContract(Namespace = "http://mthsmws.telsalio.com/")]
    public class GetMagnePrintScoreResponseBody
    {
        [DataMember(Order = 0)]
        public uint GetMagnePrintScoreResult;

        [DataMember(Order = 1)]
        public double dblMPScore;

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string sResultMsg;

        public GetMagnePrintScoreResponseBody()
        {
        }

        public GetMagnePrintScoreResponseBody(uint GetMagnePrintScoreResult, double dblMPScore, string sResultMsg)
        {
            this.GetMagnePrintScoreResult = GetMagnePrintScoreResult;
            this.dblMPScore = dblMPScore;
            this.sResultMsg = sResultMsg;
        }
    }
}
