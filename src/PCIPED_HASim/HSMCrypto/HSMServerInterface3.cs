namespace PCIPED_HASim.HSMCrypto {
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://mthsmws.telsalio.com/")]
    public class GenRandomPasswordRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public byte passwordType;

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public uint passwordLen;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string prefixString;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string sufixString;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string oPassword;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string oResultMsg;
        
        public GenRandomPasswordRequestBody() {
        }
        
        public GenRandomPasswordRequestBody(byte passwordType, uint passwordLen, string prefixString, string sufixString, string oPassword, string oResultMsg) {
            this.passwordType = passwordType;
            this.passwordLen = passwordLen;
            this.prefixString = prefixString;
            this.sufixString = sufixString;
            this.oPassword = oPassword;
            this.oResultMsg = oResultMsg;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://mthsmws.telsalio.com/")]
    public class GenRandomPasswordResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public uint GenRandomPasswordResult;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string oPassword;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string oResultMsg;
        
        public GenRandomPasswordResponseBody() {
        }
        
        public GenRandomPasswordResponseBody(uint GenRandomPasswordResult, string oPassword, string oResultMsg) {
            this.GenRandomPasswordResult = GenRandomPasswordResult;
            this.oPassword = oPassword;
            this.oResultMsg = oResultMsg;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://mthsmws.telsalio.com/")]
    public class DecryptUsingDataKeyVariantRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string lpstrKeyName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string lpstrKSN;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string lpstrTrack1In;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string lpstrTrack2In;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string lpstrTrack3In;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string lpstrMagnePrintIn;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string lpstrResultMsg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string lpstrTrack1Out;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string lpstrTrack2Out;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string lpstrTrack3Out;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string lpstrMagnePrintOut;
        
        public DecryptUsingDataKeyVariantRequestBody() {
        }
        
        public DecryptUsingDataKeyVariantRequestBody(string lpstrKeyName, string lpstrKSN, string lpstrTrack1In, string lpstrTrack2In, string lpstrTrack3In, string lpstrMagnePrintIn, string lpstrResultMsg, string lpstrTrack1Out, string lpstrTrack2Out, string lpstrTrack3Out, string lpstrMagnePrintOut) {
            this.lpstrKeyName = lpstrKeyName;
            this.lpstrKSN = lpstrKSN;
            this.lpstrTrack1In = lpstrTrack1In;
            this.lpstrTrack2In = lpstrTrack2In;
            this.lpstrTrack3In = lpstrTrack3In;
            this.lpstrMagnePrintIn = lpstrMagnePrintIn;
            this.lpstrResultMsg = lpstrResultMsg;
            this.lpstrTrack1Out = lpstrTrack1Out;
            this.lpstrTrack2Out = lpstrTrack2Out;
            this.lpstrTrack3Out = lpstrTrack3Out;
            this.lpstrMagnePrintOut = lpstrMagnePrintOut;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://mthsmws.telsalio.com/")]
    public class DecryptUsingDataKeyVariantResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public uint DecryptUsingDataKeyVariantResult;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string lpstrResultMsg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string lpstrTrack1Out;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string lpstrTrack2Out;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string lpstrTrack3Out;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string lpstrMagnePrintOut;
        
        public DecryptUsingDataKeyVariantResponseBody() {
        }
        
        public DecryptUsingDataKeyVariantResponseBody(uint DecryptUsingDataKeyVariantResult, string lpstrResultMsg, string lpstrTrack1Out, string lpstrTrack2Out, string lpstrTrack3Out, string lpstrMagnePrintOut) {
            this.DecryptUsingDataKeyVariantResult = DecryptUsingDataKeyVariantResult;
            this.lpstrResultMsg = lpstrResultMsg;
            this.lpstrTrack1Out = lpstrTrack1Out;
            this.lpstrTrack2Out = lpstrTrack2Out;
            this.lpstrTrack3Out = lpstrTrack3Out;
            this.lpstrMagnePrintOut = lpstrMagnePrintOut;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://mthsmws.telsalio.com/")]
    public class EncryptUsingDataKeyVariantRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string lpstrKeyName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string lpstrKSN;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string lpstrTrack1In;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string lpstrTrack2In;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string lpstrTrack3In;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string lpstrMagnePrintIn;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string lpstrResultMsg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string lpstrTrack1Out;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string lpstrTrack2Out;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string lpstrTrack3Out;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string lpstrMagnePrintOut;
        
        public EncryptUsingDataKeyVariantRequestBody() {
        }
        
        public EncryptUsingDataKeyVariantRequestBody(string lpstrKeyName, string lpstrKSN, string lpstrTrack1In, string lpstrTrack2In, string lpstrTrack3In, string lpstrMagnePrintIn, string lpstrResultMsg, string lpstrTrack1Out, string lpstrTrack2Out, string lpstrTrack3Out, string lpstrMagnePrintOut) {
            this.lpstrKeyName = lpstrKeyName;
            this.lpstrKSN = lpstrKSN;
            this.lpstrTrack1In = lpstrTrack1In;
            this.lpstrTrack2In = lpstrTrack2In;
            this.lpstrTrack3In = lpstrTrack3In;
            this.lpstrMagnePrintIn = lpstrMagnePrintIn;
            this.lpstrResultMsg = lpstrResultMsg;
            this.lpstrTrack1Out = lpstrTrack1Out;
            this.lpstrTrack2Out = lpstrTrack2Out;
            this.lpstrTrack3Out = lpstrTrack3Out;
            this.lpstrMagnePrintOut = lpstrMagnePrintOut;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://mthsmws.telsalio.com/")]
    public class EncryptUsingDataKeyVariantResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public uint EncryptUsingDataKeyVariantResult;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string lpstrResultMsg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string lpstrTrack1Out;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string lpstrTrack2Out;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string lpstrTrack3Out;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string lpstrMagnePrintOut;
        
        public EncryptUsingDataKeyVariantResponseBody() {
        }
        
        public EncryptUsingDataKeyVariantResponseBody(uint EncryptUsingDataKeyVariantResult, string lpstrResultMsg, string lpstrTrack1Out, string lpstrTrack2Out, string lpstrTrack3Out, string lpstrMagnePrintOut) {
            this.EncryptUsingDataKeyVariantResult = EncryptUsingDataKeyVariantResult;
            this.lpstrResultMsg = lpstrResultMsg;
            this.lpstrTrack1Out = lpstrTrack1Out;
            this.lpstrTrack2Out = lpstrTrack2Out;
            this.lpstrTrack3Out = lpstrTrack3Out;
            this.lpstrMagnePrintOut = lpstrMagnePrintOut;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://mthsmws.telsalio.com/")]
    public class DUKPTDecryptRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public DUKPTDataInputs oDUKPTDataInputs;
        
        public DUKPTDecryptRequestBody() {
        }
        
        public DUKPTDecryptRequestBody(DUKPTDataInputs oDUKPTDataInputs) {
            this.oDUKPTDataInputs = oDUKPTDataInputs;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://mthsmws.telsalio.com/")]
    public class DUKPTDecryptResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public DUKPTDataOutputs DUKPTDecryptResult;
        
        public DUKPTDecryptResponseBody() {
        }
        
        public DUKPTDecryptResponseBody(DUKPTDataOutputs DUKPTDecryptResult) {
            this.DUKPTDecryptResult = DUKPTDecryptResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://mthsmws.telsalio.com/")]
    public class CalculateCBCMACRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public MACOperationInputs oMACOperationInputs;
        
        public CalculateCBCMACRequestBody() {
        }
        
        public CalculateCBCMACRequestBody(MACOperationInputs oMACOperationInputs) {
            this.oMACOperationInputs = oMACOperationInputs;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://mthsmws.telsalio.com/")]
    public class CalculateCBCMACResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public MACOperationOutputs CalculateCBCMACResult;
        
        public CalculateCBCMACResponseBody() {
        }
        
        public CalculateCBCMACResponseBody(MACOperationOutputs CalculateCBCMACResult) {
            this.CalculateCBCMACResult = CalculateCBCMACResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://mthsmws.telsalio.com/")]
    public class IPADCalculateCBCMACRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string lpstrKeyName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string lpstrMsg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string lpstrMsgMac;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string lpstrResultMsg;
        
        public IPADCalculateCBCMACRequestBody() {
        }
        
        public IPADCalculateCBCMACRequestBody(string lpstrKeyName, string lpstrMsg, string lpstrMsgMac, string lpstrResultMsg) {
            this.lpstrKeyName = lpstrKeyName;
            this.lpstrMsg = lpstrMsg;
            this.lpstrMsgMac = lpstrMsgMac;
            this.lpstrResultMsg = lpstrResultMsg;
        }
    }
}
