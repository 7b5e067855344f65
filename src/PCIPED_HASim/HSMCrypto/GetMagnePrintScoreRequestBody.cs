using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace PCIPED_HASim.HSMCrypto
{
    [DataContract(Namespace = "http://mthsmws.telsalio.com/")]
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class GetMagnePrintScoreRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string sRefMPdata;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string sTransactionMPdata;

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string sTrack2In;

        [DataMember(Order = 3)]
        public double dblMPScore;

        [DataMember(EmitDefaultValue = false, Order = 4)]
        public string sResultMsg;

        public GetMagnePrintScoreRequestBody()
        {
        }

        public GetMagnePrintScoreRequestBody(string sRefMPdata, string sTransactionMPdata, string sTrack2In, double dblMPScore, string sResultMsg)
        {
            this.sRefMPdata = sRefMPdata;
            this.sTransactionMPdata = sTransactionMPdata;
            this.sTrack2In = sTrack2In;
            this.dblMPScore = dblMPScore;
            this.sResultMsg = sResultMsg;
        }
    }
}
