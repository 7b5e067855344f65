namespace PCIPED_HASim.HSMCrypto {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://cryptows.example/")]
    public class IPADCalculateCBCMACResponseBody : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public uint IPADCalculateCBCMACResult;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string lpstrMsgMac;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string lpstrResultMsg;
        
        public IPADCalculateCBCMACResponseBody() {
        }
        
        public IPADCalculateCBCMACResponseBody(uint IPADCalculateCBCMACResult, string lpstrMsgMac, string lpstrResultMsg) {
            this.IPADCalculateCBCMACResult = IPADCalculateCBCMACResult;
            this.lpstrMsgMac = lpstrMsgMac;
            this.lpstrResultMsg = lpstrResultMsg;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://cryptows.example/")]
    public class Decrypt31RequestBody : object {
        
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
        
        public Decrypt31RequestBody() {
        }
        
        public Decrypt31RequestBody(string lpstrKeyName, string lpstrKSN, string lpstrTrack1In, string lpstrTrack2In, string lpstrTrack3In, string lpstrMagnePrintIn, string lpstrResultMsg, string lpstrTrack1Out, string lpstrTrack2Out, string lpstrTrack3Out, string lpstrMagnePrintOut) {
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
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://cryptows.example/")]
    public class Decrypt31ResponseBody : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public uint Decrypt31Result;
        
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
        
        public Decrypt31ResponseBody() {
        }
        
        public Decrypt31ResponseBody(uint Decrypt31Result, string lpstrResultMsg, string lpstrTrack1Out, string lpstrTrack2Out, string lpstrTrack3Out, string lpstrMagnePrintOut) {
            this.Decrypt31Result = Decrypt31Result;
            this.lpstrResultMsg = lpstrResultMsg;
            this.lpstrTrack1Out = lpstrTrack1Out;
            this.lpstrTrack2Out = lpstrTrack2Out;
            this.lpstrTrack3Out = lpstrTrack3Out;
            this.lpstrMagnePrintOut = lpstrMagnePrintOut;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://cryptows.example/")]
    public class V2MagnesafeDecryptRequestBody : object {
        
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
        
        public V2MagnesafeDecryptRequestBody() {
        }
        
        public V2MagnesafeDecryptRequestBody(string lpstrKeyName, string lpstrKSN, string lpstrTrack1In, string lpstrTrack2In, string lpstrTrack3In, string lpstrMagnePrintIn, string lpstrResultMsg, string lpstrTrack1Out, string lpstrTrack2Out, string lpstrTrack3Out, string lpstrMagnePrintOut) {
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
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://cryptows.example/")]
    public class V2MagnesafeDecryptResponseBody : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public uint V2MagnesafeDecryptResult;
        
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
        
        public V2MagnesafeDecryptResponseBody() {
        }
        
        public V2MagnesafeDecryptResponseBody(uint V2MagnesafeDecryptResult, string lpstrResultMsg, string lpstrTrack1Out, string lpstrTrack2Out, string lpstrTrack3Out, string lpstrMagnePrintOut) {
            this.V2MagnesafeDecryptResult = V2MagnesafeDecryptResult;
            this.lpstrResultMsg = lpstrResultMsg;
            this.lpstrTrack1Out = lpstrTrack1Out;
            this.lpstrTrack2Out = lpstrTrack2Out;
            this.lpstrTrack3Out = lpstrTrack3Out;
            this.lpstrMagnePrintOut = lpstrMagnePrintOut;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://cryptows.example/")]
    public class ActivationRequestBody : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string iKeyName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string iKSN;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public ushort iAuthTime;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public byte iIncFlag;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public bool oAuthFlag;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string iChallenge1;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string iChallenge2;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string iSessionIn;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string oResultMsg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string oActivate;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string oDeActivate;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string oSessionOut;
        
        public ActivationRequestBody() {
        }
        
        public ActivationRequestBody(string iKeyName, string iKSN, ushort iAuthTime, byte iIncFlag, bool oAuthFlag, string iChallenge1, string iChallenge2, string iSessionIn, string oResultMsg, string oActivate, string oDeActivate, string oSessionOut) {
            this.iKeyName = iKeyName;
            this.iKSN = iKSN;
            this.iAuthTime = iAuthTime;
            this.iIncFlag = iIncFlag;
            this.oAuthFlag = oAuthFlag;
            this.iChallenge1 = iChallenge1;
            this.iChallenge2 = iChallenge2;
            this.iSessionIn = iSessionIn;
            this.oResultMsg = oResultMsg;
            this.oActivate = oActivate;
            this.oDeActivate = oDeActivate;
            this.oSessionOut = oSessionOut;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://cryptows.example/")]
    public class ActivationResponseBody : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public uint ActivationResult;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public bool oAuthFlag;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string oResultMsg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string oActivate;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string oDeActivate;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string oSessionOut;
        
        public ActivationResponseBody() {
        }
        
        public ActivationResponseBody(uint ActivationResult, bool oAuthFlag, string oResultMsg, string oActivate, string oDeActivate, string oSessionOut) {
            this.ActivationResult = ActivationResult;
            this.oAuthFlag = oAuthFlag;
            this.oResultMsg = oResultMsg;
            this.oActivate = oActivate;
            this.oDeActivate = oDeActivate;
            this.oSessionOut = oSessionOut;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://cryptows.example/")]
    public class MACRdrMsgRequestBody : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string lpstrKeyName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string lpstrKSN;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string lpstrMsg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string lpstrMsgMac;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string lpstrResultMsg;
        
        public MACRdrMsgRequestBody() {
        }
        
        public MACRdrMsgRequestBody(string lpstrKeyName, string lpstrKSN, string lpstrMsg, string lpstrMsgMac, string lpstrResultMsg) {
            this.lpstrKeyName = lpstrKeyName;
            this.lpstrKSN = lpstrKSN;
            this.lpstrMsg = lpstrMsg;
            this.lpstrMsgMac = lpstrMsgMac;
            this.lpstrResultMsg = lpstrResultMsg;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://cryptows.example/")]
    public class MACRdrMsgResponseBody : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public uint MACRdrMsgResult;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string lpstrMsgMac;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string lpstrResultMsg;
        
        public MACRdrMsgResponseBody() {
        }
        
        public MACRdrMsgResponseBody(uint MACRdrMsgResult, string lpstrMsgMac, string lpstrResultMsg) {
            this.MACRdrMsgResult = MACRdrMsgResult;
            this.lpstrMsgMac = lpstrMsgMac;
            this.lpstrResultMsg = lpstrResultMsg;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://cryptows.example/")]
    public class V5UpdateMSCKRequestBody : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string iCurrentMSCK;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string iMSCIMsg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string iNewKeyName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string iNewKeyID;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string oResultMsg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string oMsg2Reader;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string oKeyCheck;
        
        public V5UpdateMSCKRequestBody() {
        }
        
        public V5UpdateMSCKRequestBody(string iCurrentMSCK, string iMSCIMsg, string iNewKeyName, string iNewKeyID, string oResultMsg, string oMsg2Reader, string oKeyCheck) {
            this.iCurrentMSCK = iCurrentMSCK;
            this.iMSCIMsg = iMSCIMsg;
            this.iNewKeyName = iNewKeyName;
            this.iNewKeyID = iNewKeyID;
            this.oResultMsg = oResultMsg;
            this.oMsg2Reader = oMsg2Reader;
            this.oKeyCheck = oKeyCheck;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://cryptows.example/")]
    public class V5UpdateMSCKResponseBody : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public uint V5UpdateMSCKResult;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string oResultMsg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string oMsg2Reader;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string oKeyCheck;
        
        public V5UpdateMSCKResponseBody() {
        }
        
        public V5UpdateMSCKResponseBody(uint V5UpdateMSCKResult, string oResultMsg, string oMsg2Reader, string oKeyCheck) {
            this.V5UpdateMSCKResult = V5UpdateMSCKResult;
            this.oResultMsg = oResultMsg;
            this.oMsg2Reader = oMsg2Reader;
            this.oKeyCheck = oKeyCheck;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://cryptows.example/")]
    public class V5UpdateDukptRequestBody : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string iCurrentMSCK;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string iMSCIMsg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string iNewBDKName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string iNewKSN;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string oResultMsg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string oMsg2Reader;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string oKeyCheck;
        
        public V5UpdateDukptRequestBody() {
        }
        
        public V5UpdateDukptRequestBody(string iCurrentMSCK, string iMSCIMsg, string iNewBDKName, string iNewKSN, string oResultMsg, string oMsg2Reader, string oKeyCheck) {
            this.iCurrentMSCK = iCurrentMSCK;
            this.iMSCIMsg = iMSCIMsg;
            this.iNewBDKName = iNewBDKName;
            this.iNewKSN = iNewKSN;
            this.oResultMsg = oResultMsg;
            this.oMsg2Reader = oMsg2Reader;
            this.oKeyCheck = oKeyCheck;
        }
    }
}
