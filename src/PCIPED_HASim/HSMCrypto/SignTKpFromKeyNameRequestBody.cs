using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace PCIPED_HASim.HSMCrypto
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DataContract(Namespace = "http://mthsmws.telsalio.com/")]
    public class SignTKpFromKeyNameRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string sTokenFwSlashKeyName;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string sMsg2BeSigned;

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string sSignedMsg;

        [DataMember(EmitDefaultValue = false, Order = 3)]
        public string sResultMsg;

        public SignTKpFromKeyNameRequestBody()
        {
        }

        public SignTKpFromKeyNameRequestBody(string sTokenFwSlashKeyName, string sMsg2BeSigned, string sSignedMsg, string sResultMsg)
        {
            this.sTokenFwSlashKeyName = sTokenFwSlashKeyName;
            this.sMsg2BeSigned = sMsg2BeSigned;
            this.sSignedMsg = sSignedMsg;
            this.sResultMsg = sResultMsg;
        }
    }
}
