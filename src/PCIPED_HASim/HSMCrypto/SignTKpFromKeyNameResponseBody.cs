using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace PCIPED_HASim.HSMCrypto
{
    [DebuggerStepThrough]
    [DataContract(Namespace = "http://mthsmws.telsalio.com/")]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class SignTKpFromKeyNameResponseBody
    {
        [DataMember(Order = 0)]
        public uint SignTKpFromKeyNameResult;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string sSignedMsg;

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string sResultMsg;

        public SignTKpFromKeyNameResponseBody()
        {
        }

        public SignTKpFromKeyNameResponseBody(uint SignTKpFromKeyNameResult, string sSignedMsg, string sResultMsg)
        {
            this.SignTKpFromKeyNameResult = SignTKpFromKeyNameResult;
            this.sSignedMsg = sSignedMsg;
            this.sResultMsg = sResultMsg;
        }
    }
}
