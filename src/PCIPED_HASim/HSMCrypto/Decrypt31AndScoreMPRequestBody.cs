using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace PCIPED_HASim.HSMCrypto
{
  [DataContract(Namespace="http://mthsmws.telsalio.com/")]
  [DebuggerStepThrough]
  [GeneratedCode("System.ServiceModel", "4.0.0.0")]
  public class Decrypt31AndScoreMPRequestBody
  {

      [DataMember(EmitDefaultValue=false, Order=0)]
    public string lpstrKeyName;

      [DataMember(EmitDefaultValue=false, Order=1)]
    public string lpstrRefMPKSN;

      [DataMember(EmitDefaultValue=false, Order=2)]
    public string lpstrEncRefMPData;

      [DataMember(EmitDefaultValue=false, Order=3)]
    public string lpstrTxnKSN;

      [DataMember(EmitDefaultValue=false, Order=4)]
    public string lpstrTrack1In;

      [DataMember(EmitDefaultValue=false, Order=5)]
    public string lpstrTrack2In;

      [DataMember(EmitDefaultValue=false, Order=6)]
    public string lpstrTrack3In;

      [DataMember(EmitDefaultValue=false, Order=7)]
    public string lpstrMagnePrintIn;

      [DataMember(EmitDefaultValue=false, Order=8)]
    public string lpstrResultMsg;

      [DataMember(EmitDefaultValue=false, Order=9)]
    public string lpstrTrack1Out;

      [DataMember(EmitDefaultValue=false, Order=10)]
    public string lpstrTrack2Out;

      [DataMember(EmitDefaultValue=false, Order=11)]
    public string lpstrTrack3Out;

      [DataMember(EmitDefaultValue=false, Order=12)]
    public string lpstrMagnePrintOut;

      [DataMember(Order=13)]
    public double dblMPScore;

    public Decrypt31AndScoreMPRequestBody()
    {
    }

    public Decrypt31AndScoreMPRequestBody(string lpstrKeyName, string lpstrRefMPKSN, string lpstrEncRefMPData, string lpstrTxnKSN, string lpstrTrack1In, string lpstrTrack2In, string lpstrTrack3In, string lpstrMagnePrintIn, string lpstrResultMsg, string lpstrTrack1Out, string lpstrTrack2Out, string lpstrTrack3Out, string lpstrMagnePrintOut, double dblMPScore)
    {
      this.lpstrKeyName = lpstrKeyName;
      this.lpstrRefMPKSN = lpstrRefMPKSN;
      this.lpstrEncRefMPData = lpstrEncRefMPData;
      this.lpstrTxnKSN = lpstrTxnKSN;
      this.lpstrTrack1In = lpstrTrack1In;
      this.lpstrTrack2In = lpstrTrack2In;
      this.lpstrTrack3In = lpstrTrack3In;
      this.lpstrMagnePrintIn = lpstrMagnePrintIn;
      this.lpstrResultMsg = lpstrResultMsg;
      this.lpstrTrack1Out = lpstrTrack1Out;
      this.lpstrTrack2Out = lpstrTrack2Out;
      this.lpstrTrack3Out = lpstrTrack3Out;
      this.lpstrMagnePrintOut = lpstrMagnePrintOut;
      this.dblMPScore = dblMPScore;
    }
  }
}
