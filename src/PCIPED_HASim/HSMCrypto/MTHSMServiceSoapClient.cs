namespace PCIPED_HASim.HSMCrypto {
    using System.ServiceModel;
    using System.CodeDom.Compiler;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class MTHSMServiceSoapClient : System.ServiceModel.ClientBase<MTHSMServiceSoap>, MTHSMServiceSoap {
        
        public MTHSMServiceSoapClient() {
        }
        
        public MTHSMServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MTHSMServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MTHSMServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MTHSMServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GenRandomPasswordResponse MTHSMServiceSoap.GenRandomPassword(GenRandomPasswordRequest request) {
            return base.Channel.GenRandomPassword(request);
        }
        
        public uint GenRandomPassword(byte passwordType, uint passwordLen, string prefixString, string sufixString, ref string oPassword, ref string oResultMsg) {
            GenRandomPasswordRequest inValue = new GenRandomPasswordRequest();
            inValue.Body = new GenRandomPasswordRequestBody();
            inValue.Body.passwordType = passwordType;
            inValue.Body.passwordLen = passwordLen;
            inValue.Body.prefixString = prefixString;
            inValue.Body.sufixString = sufixString;
            inValue.Body.oPassword = oPassword;
            inValue.Body.oResultMsg = oResultMsg;
            GenRandomPasswordResponse retVal = ((MTHSMServiceSoap)(this)).GenRandomPassword(inValue);
            oPassword = retVal.Body.oPassword;
            oResultMsg = retVal.Body.oResultMsg;
            return retVal.Body.GenRandomPasswordResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GenRandomPasswordResponse> MTHSMServiceSoap.GenRandomPasswordAsync(GenRandomPasswordRequest request) {
            return base.Channel.GenRandomPasswordAsync(request);
        }
        
        public System.Threading.Tasks.Task<GenRandomPasswordResponse> GenRandomPasswordAsync(byte passwordType, uint passwordLen, string prefixString, string sufixString, string oPassword, string oResultMsg) {
            GenRandomPasswordRequest inValue = new GenRandomPasswordRequest();
            inValue.Body = new GenRandomPasswordRequestBody();
            inValue.Body.passwordType = passwordType;
            inValue.Body.passwordLen = passwordLen;
            inValue.Body.prefixString = prefixString;
            inValue.Body.sufixString = sufixString;
            inValue.Body.oPassword = oPassword;
            inValue.Body.oResultMsg = oResultMsg;
            return ((MTHSMServiceSoap)(this)).GenRandomPasswordAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DecryptUsingDataKeyVariantResponse MTHSMServiceSoap.DecryptUsingDataKeyVariant(DecryptUsingDataKeyVariantRequest request) {
            return base.Channel.DecryptUsingDataKeyVariant(request);
        }
        
        public uint DecryptUsingDataKeyVariant(string lpstrKeyName, string lpstrKSN, string lpstrTrack1In, string lpstrTrack2In, string lpstrTrack3In, string lpstrMagnePrintIn, ref string lpstrResultMsg, ref string lpstrTrack1Out, ref string lpstrTrack2Out, ref string lpstrTrack3Out, ref string lpstrMagnePrintOut) {
            DecryptUsingDataKeyVariantRequest inValue = new DecryptUsingDataKeyVariantRequest();
            inValue.Body = new DecryptUsingDataKeyVariantRequestBody();
            inValue.Body.lpstrKeyName = lpstrKeyName;
            inValue.Body.lpstrKSN = lpstrKSN;
            inValue.Body.lpstrTrack1In = lpstrTrack1In;
            inValue.Body.lpstrTrack2In = lpstrTrack2In;
            inValue.Body.lpstrTrack3In = lpstrTrack3In;
            inValue.Body.lpstrMagnePrintIn = lpstrMagnePrintIn;
            inValue.Body.lpstrResultMsg = lpstrResultMsg;
            inValue.Body.lpstrTrack1Out = lpstrTrack1Out;
            inValue.Body.lpstrTrack2Out = lpstrTrack2Out;
            inValue.Body.lpstrTrack3Out = lpstrTrack3Out;
            inValue.Body.lpstrMagnePrintOut = lpstrMagnePrintOut;
            DecryptUsingDataKeyVariantResponse retVal = ((MTHSMServiceSoap)(this)).DecryptUsingDataKeyVariant(inValue);
            lpstrResultMsg = retVal.Body.lpstrResultMsg;
            lpstrTrack1Out = retVal.Body.lpstrTrack1Out;
            lpstrTrack2Out = retVal.Body.lpstrTrack2Out;
            lpstrTrack3Out = retVal.Body.lpstrTrack3Out;
            lpstrMagnePrintOut = retVal.Body.lpstrMagnePrintOut;
            return retVal.Body.DecryptUsingDataKeyVariantResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DecryptUsingDataKeyVariantResponse> MTHSMServiceSoap.DecryptUsingDataKeyVariantAsync(DecryptUsingDataKeyVariantRequest request) {
            return base.Channel.DecryptUsingDataKeyVariantAsync(request);
        }
        
        public System.Threading.Tasks.Task<DecryptUsingDataKeyVariantResponse> DecryptUsingDataKeyVariantAsync(string lpstrKeyName, string lpstrKSN, string lpstrTrack1In, string lpstrTrack2In, string lpstrTrack3In, string lpstrMagnePrintIn, string lpstrResultMsg, string lpstrTrack1Out, string lpstrTrack2Out, string lpstrTrack3Out, string lpstrMagnePrintOut) {
            DecryptUsingDataKeyVariantRequest inValue = new DecryptUsingDataKeyVariantRequest();
            inValue.Body = new DecryptUsingDataKeyVariantRequestBody();
            inValue.Body.lpstrKeyName = lpstrKeyName;
            inValue.Body.lpstrKSN = lpstrKSN;
            inValue.Body.lpstrTrack1In = lpstrTrack1In;
            inValue.Body.lpstrTrack2In = lpstrTrack2In;
            inValue.Body.lpstrTrack3In = lpstrTrack3In;
            inValue.Body.lpstrMagnePrintIn = lpstrMagnePrintIn;
            inValue.Body.lpstrResultMsg = lpstrResultMsg;
            inValue.Body.lpstrTrack1Out = lpstrTrack1Out;
            inValue.Body.lpstrTrack2Out = lpstrTrack2Out;
            inValue.Body.lpstrTrack3Out = lpstrTrack3Out;
            inValue.Body.lpstrMagnePrintOut = lpstrMagnePrintOut;
            return ((MTHSMServiceSoap)(this)).DecryptUsingDataKeyVariantAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EncryptUsingDataKeyVariantResponse MTHSMServiceSoap.EncryptUsingDataKeyVariant(EncryptUsingDataKeyVariantRequest request) {
            return base.Channel.EncryptUsingDataKeyVariant(request);
        }
        
        public uint EncryptUsingDataKeyVariant(string lpstrKeyName, string lpstrKSN, string lpstrTrack1In, string lpstrTrack2In, string lpstrTrack3In, string lpstrMagnePrintIn, ref string lpstrResultMsg, ref string lpstrTrack1Out, ref string lpstrTrack2Out, ref string lpstrTrack3Out, ref string lpstrMagnePrintOut) {
            EncryptUsingDataKeyVariantRequest inValue = new EncryptUsingDataKeyVariantRequest();
            inValue.Body = new EncryptUsingDataKeyVariantRequestBody();
            inValue.Body.lpstrKeyName = lpstrKeyName;
            inValue.Body.lpstrKSN = lpstrKSN;
            inValue.Body.lpstrTrack1In = lpstrTrack1In;
            inValue.Body.lpstrTrack2In = lpstrTrack2In;
            inValue.Body.lpstrTrack3In = lpstrTrack3In;
            inValue.Body.lpstrMagnePrintIn = lpstrMagnePrintIn;
            inValue.Body.lpstrResultMsg = lpstrResultMsg;
            inValue.Body.lpstrTrack1Out = lpstrTrack1Out;
            inValue.Body.lpstrTrack2Out = lpstrTrack2Out;
            inValue.Body.lpstrTrack3Out = lpstrTrack3Out;
            inValue.Body.lpstrMagnePrintOut = lpstrMagnePrintOut;
            EncryptUsingDataKeyVariantResponse retVal = ((MTHSMServiceSoap)(this)).EncryptUsingDataKeyVariant(inValue);
            lpstrResultMsg = retVal.Body.lpstrResultMsg;
            lpstrTrack1Out = retVal.Body.lpstrTrack1Out;
            lpstrTrack2Out = retVal.Body.lpstrTrack2Out;
            lpstrTrack3Out = retVal.Body.lpstrTrack3Out;
            lpstrMagnePrintOut = retVal.Body.lpstrMagnePrintOut;
            return retVal.Body.EncryptUsingDataKeyVariantResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EncryptUsingDataKeyVariantResponse> MTHSMServiceSoap.EncryptUsingDataKeyVariantAsync(EncryptUsingDataKeyVariantRequest request) {
            return base.Channel.EncryptUsingDataKeyVariantAsync(request);
        }
        
        public System.Threading.Tasks.Task<EncryptUsingDataKeyVariantResponse> EncryptUsingDataKeyVariantAsync(string lpstrKeyName, string lpstrKSN, string lpstrTrack1In, string lpstrTrack2In, string lpstrTrack3In, string lpstrMagnePrintIn, string lpstrResultMsg, string lpstrTrack1Out, string lpstrTrack2Out, string lpstrTrack3Out, string lpstrMagnePrintOut) {
            EncryptUsingDataKeyVariantRequest inValue = new EncryptUsingDataKeyVariantRequest();
            inValue.Body = new EncryptUsingDataKeyVariantRequestBody();
            inValue.Body.lpstrKeyName = lpstrKeyName;
            inValue.Body.lpstrKSN = lpstrKSN;
            inValue.Body.lpstrTrack1In = lpstrTrack1In;
            inValue.Body.lpstrTrack2In = lpstrTrack2In;
            inValue.Body.lpstrTrack3In = lpstrTrack3In;
            inValue.Body.lpstrMagnePrintIn = lpstrMagnePrintIn;
            inValue.Body.lpstrResultMsg = lpstrResultMsg;
            inValue.Body.lpstrTrack1Out = lpstrTrack1Out;
            inValue.Body.lpstrTrack2Out = lpstrTrack2Out;
            inValue.Body.lpstrTrack3Out = lpstrTrack3Out;
            inValue.Body.lpstrMagnePrintOut = lpstrMagnePrintOut;
            return ((MTHSMServiceSoap)(this)).EncryptUsingDataKeyVariantAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DUKPTDecryptResponse MTHSMServiceSoap.DUKPTDecrypt(DUKPTDecryptRequest request) {
            return base.Channel.DUKPTDecrypt(request);
        }
        
        public DUKPTDataOutputs DUKPTDecrypt(DUKPTDataInputs oDUKPTDataInputs) {
            DUKPTDecryptRequest inValue = new DUKPTDecryptRequest();
            inValue.Body = new DUKPTDecryptRequestBody();
            inValue.Body.oDUKPTDataInputs = oDUKPTDataInputs;
            DUKPTDecryptResponse retVal = ((MTHSMServiceSoap)(this)).DUKPTDecrypt(inValue);
            return retVal.Body.DUKPTDecryptResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DUKPTDecryptResponse> MTHSMServiceSoap.DUKPTDecryptAsync(DUKPTDecryptRequest request) {
            return base.Channel.DUKPTDecryptAsync(request);
        }
        
        public System.Threading.Tasks.Task<DUKPTDecryptResponse> DUKPTDecryptAsync(DUKPTDataInputs oDUKPTDataInputs) {
            DUKPTDecryptRequest inValue = new DUKPTDecryptRequest();
            inValue.Body = new DUKPTDecryptRequestBody();
            inValue.Body.oDUKPTDataInputs = oDUKPTDataInputs;
            return ((MTHSMServiceSoap)(this)).DUKPTDecryptAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalculateCBCMACResponse MTHSMServiceSoap.CalculateCBCMAC(CalculateCBCMACRequest request) {
            return base.Channel.CalculateCBCMAC(request);
        }
        
        public MACOperationOutputs CalculateCBCMAC(MACOperationInputs oMACOperationInputs) {
            CalculateCBCMACRequest inValue = new CalculateCBCMACRequest();
            inValue.Body = new CalculateCBCMACRequestBody();
            inValue.Body.oMACOperationInputs = oMACOperationInputs;
            CalculateCBCMACResponse retVal = ((MTHSMServiceSoap)(this)).CalculateCBCMAC(inValue);
            return retVal.Body.CalculateCBCMACResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CalculateCBCMACResponse> MTHSMServiceSoap.CalculateCBCMACAsync(CalculateCBCMACRequest request) {
            return base.Channel.CalculateCBCMACAsync(request);
        }
        
        public System.Threading.Tasks.Task<CalculateCBCMACResponse> CalculateCBCMACAsync(MACOperationInputs oMACOperationInputs) {
            CalculateCBCMACRequest inValue = new CalculateCBCMACRequest();
            inValue.Body = new CalculateCBCMACRequestBody();
            inValue.Body.oMACOperationInputs = oMACOperationInputs;
            return ((MTHSMServiceSoap)(this)).CalculateCBCMACAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IPADCalculateCBCMACResponse MTHSMServiceSoap.IPADCalculateCBCMAC(IPADCalculateCBCMACRequest request) {
            return base.Channel.IPADCalculateCBCMAC(request);
        }
        
        public uint IPADCalculateCBCMAC(string lpstrKeyName, string lpstrMsg, ref string lpstrMsgMac, ref string lpstrResultMsg) {
            IPADCalculateCBCMACRequest inValue = new IPADCalculateCBCMACRequest();
            inValue.Body = new IPADCalculateCBCMACRequestBody();
            inValue.Body.lpstrKeyName = lpstrKeyName;
            inValue.Body.lpstrMsg = lpstrMsg;
            inValue.Body.lpstrMsgMac = lpstrMsgMac;
            inValue.Body.lpstrResultMsg = lpstrResultMsg;
            IPADCalculateCBCMACResponse retVal = ((MTHSMServiceSoap)(this)).IPADCalculateCBCMAC(inValue);
            lpstrMsgMac = retVal.Body.lpstrMsgMac;
            lpstrResultMsg = retVal.Body.lpstrResultMsg;
            return retVal.Body.IPADCalculateCBCMACResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IPADCalculateCBCMACResponse> MTHSMServiceSoap.IPADCalculateCBCMACAsync(IPADCalculateCBCMACRequest request) {
            return base.Channel.IPADCalculateCBCMACAsync(request);
        }
        
        public System.Threading.Tasks.Task<IPADCalculateCBCMACResponse> IPADCalculateCBCMACAsync(string lpstrKeyName, string lpstrMsg, string lpstrMsgMac, string lpstrResultMsg) {
            IPADCalculateCBCMACRequest inValue = new IPADCalculateCBCMACRequest();
            inValue.Body = new IPADCalculateCBCMACRequestBody();
            inValue.Body.lpstrKeyName = lpstrKeyName;
            inValue.Body.lpstrMsg = lpstrMsg;
            inValue.Body.lpstrMsgMac = lpstrMsgMac;
            inValue.Body.lpstrResultMsg = lpstrResultMsg;
            return ((MTHSMServiceSoap)(this)).IPADCalculateCBCMACAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Decrypt31Response MTHSMServiceSoap.Decrypt31(Decrypt31Request request) {
            return base.Channel.Decrypt31(request);
        }
        
        public uint Decrypt31(string lpstrKeyName, string lpstrKSN, string lpstrTrack1In, string lpstrTrack2In, string lpstrTrack3In, string lpstrMagnePrintIn, ref string lpstrResultMsg, ref string lpstrTrack1Out, ref string lpstrTrack2Out, ref string lpstrTrack3Out, ref string lpstrMagnePrintOut) {
            Decrypt31Request inValue = new Decrypt31Request();
            inValue.Body = new Decrypt31RequestBody();
            inValue.Body.lpstrKeyName = lpstrKeyName;
            inValue.Body.lpstrKSN = lpstrKSN;
            inValue.Body.lpstrTrack1In = lpstrTrack1In;
            inValue.Body.lpstrTrack2In = lpstrTrack2In;
            inValue.Body.lpstrTrack3In = lpstrTrack3In;
            inValue.Body.lpstrMagnePrintIn = lpstrMagnePrintIn;
            inValue.Body.lpstrResultMsg = lpstrResultMsg;
            inValue.Body.lpstrTrack1Out = lpstrTrack1Out;
            inValue.Body.lpstrTrack2Out = lpstrTrack2Out;
            inValue.Body.lpstrTrack3Out = lpstrTrack3Out;
            inValue.Body.lpstrMagnePrintOut = lpstrMagnePrintOut;
            Decrypt31Response retVal = ((MTHSMServiceSoap)(this)).Decrypt31(inValue);
            lpstrResultMsg = retVal.Body.lpstrResultMsg;
            lpstrTrack1Out = retVal.Body.lpstrTrack1Out;
            lpstrTrack2Out = retVal.Body.lpstrTrack2Out;
            lpstrTrack3Out = retVal.Body.lpstrTrack3Out;
            lpstrMagnePrintOut = retVal.Body.lpstrMagnePrintOut;
            return retVal.Body.Decrypt31Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Decrypt31Response> MTHSMServiceSoap.Decrypt31Async(Decrypt31Request request) {
            return base.Channel.Decrypt31Async(request);
        }
        
        public System.Threading.Tasks.Task<Decrypt31Response> Decrypt31Async(string lpstrKeyName, string lpstrKSN, string lpstrTrack1In, string lpstrTrack2In, string lpstrTrack3In, string lpstrMagnePrintIn, string lpstrResultMsg, string lpstrTrack1Out, string lpstrTrack2Out, string lpstrTrack3Out, string lpstrMagnePrintOut) {
            Decrypt31Request inValue = new Decrypt31Request();
            inValue.Body = new Decrypt31RequestBody();
            inValue.Body.lpstrKeyName = lpstrKeyName;
            inValue.Body.lpstrKSN = lpstrKSN;
            inValue.Body.lpstrTrack1In = lpstrTrack1In;
            inValue.Body.lpstrTrack2In = lpstrTrack2In;
            inValue.Body.lpstrTrack3In = lpstrTrack3In;
            inValue.Body.lpstrMagnePrintIn = lpstrMagnePrintIn;
            inValue.Body.lpstrResultMsg = lpstrResultMsg;
            inValue.Body.lpstrTrack1Out = lpstrTrack1Out;
            inValue.Body.lpstrTrack2Out = lpstrTrack2Out;
            inValue.Body.lpstrTrack3Out = lpstrTrack3Out;
            inValue.Body.lpstrMagnePrintOut = lpstrMagnePrintOut;
            return ((MTHSMServiceSoap)(this)).Decrypt31Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        V2MagnesafeDecryptResponse MTHSMServiceSoap.V2MagnesafeDecrypt(V2MagnesafeDecryptRequest request) {
            return base.Channel.V2MagnesafeDecrypt(request);
        }
        
        public uint V2MagnesafeDecrypt(string lpstrKeyName, string lpstrKSN, string lpstrTrack1In, string lpstrTrack2In, string lpstrTrack3In, string lpstrMagnePrintIn, ref string lpstrResultMsg, ref string lpstrTrack1Out, ref string lpstrTrack2Out, ref string lpstrTrack3Out, ref string lpstrMagnePrintOut) {
            V2MagnesafeDecryptRequest inValue = new V2MagnesafeDecryptRequest();
            inValue.Body = new V2MagnesafeDecryptRequestBody();
            inValue.Body.lpstrKeyName = lpstrKeyName;
            inValue.Body.lpstrKSN = lpstrKSN;
            inValue.Body.lpstrTrack1In = lpstrTrack1In;
            inValue.Body.lpstrTrack2In = lpstrTrack2In;
            inValue.Body.lpstrTrack3In = lpstrTrack3In;
            inValue.Body.lpstrMagnePrintIn = lpstrMagnePrintIn;
            inValue.Body.lpstrResultMsg = lpstrResultMsg;
            inValue.Body.lpstrTrack1Out = lpstrTrack1Out;
            inValue.Body.lpstrTrack2Out = lpstrTrack2Out;
            inValue.Body.lpstrTrack3Out = lpstrTrack3Out;
            inValue.Body.lpstrMagnePrintOut = lpstrMagnePrintOut;
            V2MagnesafeDecryptResponse retVal = ((MTHSMServiceSoap)(this)).V2MagnesafeDecrypt(inValue);
            lpstrResultMsg = retVal.Body.lpstrResultMsg;
            lpstrTrack1Out = retVal.Body.lpstrTrack1Out;
            lpstrTrack2Out = retVal.Body.lpstrTrack2Out;
            lpstrTrack3Out = retVal.Body.lpstrTrack3Out;
            lpstrMagnePrintOut = retVal.Body.lpstrMagnePrintOut;
            return retVal.Body.V2MagnesafeDecryptResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<V2MagnesafeDecryptResponse> MTHSMServiceSoap.V2MagnesafeDecryptAsync(V2MagnesafeDecryptRequest request) {
            return base.Channel.V2MagnesafeDecryptAsync(request);
        }
        
        public System.Threading.Tasks.Task<V2MagnesafeDecryptResponse> V2MagnesafeDecryptAsync(string lpstrKeyName, string lpstrKSN, string lpstrTrack1In, string lpstrTrack2In, string lpstrTrack3In, string lpstrMagnePrintIn, string lpstrResultMsg, string lpstrTrack1Out, string lpstrTrack2Out, string lpstrTrack3Out, string lpstrMagnePrintOut) {
            V2MagnesafeDecryptRequest inValue = new V2MagnesafeDecryptRequest();
            inValue.Body = new V2MagnesafeDecryptRequestBody();
            inValue.Body.lpstrKeyName = lpstrKeyName;
            inValue.Body.lpstrKSN = lpstrKSN;
            inValue.Body.lpstrTrack1In = lpstrTrack1In;
            inValue.Body.lpstrTrack2In = lpstrTrack2In;
            inValue.Body.lpstrTrack3In = lpstrTrack3In;
            inValue.Body.lpstrMagnePrintIn = lpstrMagnePrintIn;
            inValue.Body.lpstrResultMsg = lpstrResultMsg;
            inValue.Body.lpstrTrack1Out = lpstrTrack1Out;
            inValue.Body.lpstrTrack2Out = lpstrTrack2Out;
            inValue.Body.lpstrTrack3Out = lpstrTrack3Out;
            inValue.Body.lpstrMagnePrintOut = lpstrMagnePrintOut;
            return ((MTHSMServiceSoap)(this)).V2MagnesafeDecryptAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ActivationResponse MTHSMServiceSoap.Activation(ActivationRequest request) {
            return base.Channel.Activation(request);
        }
        
        public uint Activation(string iKeyName, string iKSN, ushort iAuthTime, byte iIncFlag, ref bool oAuthFlag, string iChallenge1, string iChallenge2, string iSessionIn, ref string oResultMsg, ref string oActivate, ref string oDeActivate, ref string oSessionOut) {
            ActivationRequest inValue = new ActivationRequest();
            inValue.Body = new ActivationRequestBody();
            inValue.Body.iKeyName = iKeyName;
            inValue.Body.iKSN = iKSN;
            inValue.Body.iAuthTime = iAuthTime;
            inValue.Body.iIncFlag = iIncFlag;
            inValue.Body.oAuthFlag = oAuthFlag;
            inValue.Body.iChallenge1 = iChallenge1;
            inValue.Body.iChallenge2 = iChallenge2;
            inValue.Body.iSessionIn = iSessionIn;
            inValue.Body.oResultMsg = oResultMsg;
            inValue.Body.oActivate = oActivate;
            inValue.Body.oDeActivate = oDeActivate;
            inValue.Body.oSessionOut = oSessionOut;
            ActivationResponse retVal = ((MTHSMServiceSoap)(this)).Activation(inValue);
            oAuthFlag = retVal.Body.oAuthFlag;
            oResultMsg = retVal.Body.oResultMsg;
            oActivate = retVal.Body.oActivate;
            oDeActivate = retVal.Body.oDeActivate;
            oSessionOut = retVal.Body.oSessionOut;
            return retVal.Body.ActivationResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ActivationResponse> MTHSMServiceSoap.ActivationAsync(ActivationRequest request) {
            return base.Channel.ActivationAsync(request);
        }
        
        public System.Threading.Tasks.Task<ActivationResponse> ActivationAsync(string iKeyName, string iKSN, ushort iAuthTime, byte iIncFlag, bool oAuthFlag, string iChallenge1, string iChallenge2, string iSessionIn, string oResultMsg, string oActivate, string oDeActivate, string oSessionOut) {
            ActivationRequest inValue = new ActivationRequest();
            inValue.Body = new ActivationRequestBody();
            inValue.Body.iKeyName = iKeyName;
            inValue.Body.iKSN = iKSN;
            inValue.Body.iAuthTime = iAuthTime;
            inValue.Body.iIncFlag = iIncFlag;
            inValue.Body.oAuthFlag = oAuthFlag;
            inValue.Body.iChallenge1 = iChallenge1;
            inValue.Body.iChallenge2 = iChallenge2;
            inValue.Body.iSessionIn = iSessionIn;
            inValue.Body.oResultMsg = oResultMsg;
            inValue.Body.oActivate = oActivate;
            inValue.Body.oDeActivate = oDeActivate;
            inValue.Body.oSessionOut = oSessionOut;
            return ((MTHSMServiceSoap)(this)).ActivationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MACRdrMsgResponse MTHSMServiceSoap.MACRdrMsg(MACRdrMsgRequest request) {
            return base.Channel.MACRdrMsg(request);
        }
        
        public uint MACRdrMsg(string lpstrKeyName, string lpstrKSN, string lpstrMsg, ref string lpstrMsgMac, ref string lpstrResultMsg) {
            MACRdrMsgRequest inValue = new MACRdrMsgRequest();
            inValue.Body = new MACRdrMsgRequestBody();
            inValue.Body.lpstrKeyName = lpstrKeyName;
            inValue.Body.lpstrKSN = lpstrKSN;
            inValue.Body.lpstrMsg = lpstrMsg;
            inValue.Body.lpstrMsgMac = lpstrMsgMac;
            inValue.Body.lpstrResultMsg = lpstrResultMsg;
            MACRdrMsgResponse retVal = ((MTHSMServiceSoap)(this)).MACRdrMsg(inValue);
            lpstrMsgMac = retVal.Body.lpstrMsgMac;
            lpstrResultMsg = retVal.Body.lpstrResultMsg;
            return retVal.Body.MACRdrMsgResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MACRdrMsgResponse> MTHSMServiceSoap.MACRdrMsgAsync(MACRdrMsgRequest request) {
            return base.Channel.MACRdrMsgAsync(request);
        }
        
        public System.Threading.Tasks.Task<MACRdrMsgResponse> MACRdrMsgAsync(string lpstrKeyName, string lpstrKSN, string lpstrMsg, string lpstrMsgMac, string lpstrResultMsg) {
            MACRdrMsgRequest inValue = new MACRdrMsgRequest();
            inValue.Body = new MACRdrMsgRequestBody();
            inValue.Body.lpstrKeyName = lpstrKeyName;
            inValue.Body.lpstrKSN = lpstrKSN;
            inValue.Body.lpstrMsg = lpstrMsg;
            inValue.Body.lpstrMsgMac = lpstrMsgMac;
            inValue.Body.lpstrResultMsg = lpstrResultMsg;
            return ((MTHSMServiceSoap)(this)).MACRdrMsgAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        V5UpdateMSCKResponse MTHSMServiceSoap.V5UpdateMSCK(V5UpdateMSCKRequest request) {
            return base.Channel.V5UpdateMSCK(request);
        }
        
        public uint V5UpdateMSCK(string iCurrentMSCK, string iMSCIMsg, string iNewKeyName, string iNewKeyID, ref string oResultMsg, ref string oMsg2Reader, ref string oKeyCheck) {
            V5UpdateMSCKRequest inValue = new V5UpdateMSCKRequest();
            inValue.Body = new V5UpdateMSCKRequestBody();
            inValue.Body.iCurrentMSCK = iCurrentMSCK;
            inValue.Body.iMSCIMsg = iMSCIMsg;
            inValue.Body.iNewKeyName = iNewKeyName;
            inValue.Body.iNewKeyID = iNewKeyID;
            inValue.Body.oResultMsg = oResultMsg;
            inValue.Body.oMsg2Reader = oMsg2Reader;
            inValue.Body.oKeyCheck = oKeyCheck;
            V5UpdateMSCKResponse retVal = ((MTHSMServiceSoap)(this)).V5UpdateMSCK(inValue);
            oResultMsg = retVal.Body.oResultMsg;
            oMsg2Reader = retVal.Body.oMsg2Reader;
            oKeyCheck = retVal.Body.oKeyCheck;
            return retVal.Body.V5UpdateMSCKResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<V5UpdateMSCKResponse> MTHSMServiceSoap.V5UpdateMSCKAsync(V5UpdateMSCKRequest request) {
            return base.Channel.V5UpdateMSCKAsync(request);
        }
        
        public System.Threading.Tasks.Task<V5UpdateMSCKResponse> V5UpdateMSCKAsync(string iCurrentMSCK, string iMSCIMsg, string iNewKeyName, string iNewKeyID, string oResultMsg, string oMsg2Reader, string oKeyCheck) {
            V5UpdateMSCKRequest inValue = new V5UpdateMSCKRequest();
            inValue.Body = new V5UpdateMSCKRequestBody();
            inValue.Body.iCurrentMSCK = iCurrentMSCK;
            inValue.Body.iMSCIMsg = iMSCIMsg;
            inValue.Body.iNewKeyName = iNewKeyName;
            inValue.Body.iNewKeyID = iNewKeyID;
            inValue.Body.oResultMsg = oResultMsg;
            inValue.Body.oMsg2Reader = oMsg2Reader;
            inValue.Body.oKeyCheck = oKeyCheck;
            return ((MTHSMServiceSoap)(this)).V5UpdateMSCKAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        V5UpdateDukptResponse MTHSMServiceSoap.V5UpdateDukpt(V5UpdateDukptRequest request) {
            return base.Channel.V5UpdateDukpt(request);
        }
        
        public uint V5UpdateDukpt(string iCurrentMSCK, string iMSCIMsg, string iNewBDKName, string iNewKSN, ref string oResultMsg, ref string oMsg2Reader, ref string oKeyCheck) {
            V5UpdateDukptRequest inValue = new V5UpdateDukptRequest();
            inValue.Body = new V5UpdateDukptRequestBody();
            inValue.Body.iCurrentMSCK = iCurrentMSCK;
            inValue.Body.iMSCIMsg = iMSCIMsg;
            inValue.Body.iNewBDKName = iNewBDKName;
            inValue.Body.iNewKSN = iNewKSN;
            inValue.Body.oResultMsg = oResultMsg;
            inValue.Body.oMsg2Reader = oMsg2Reader;
            inValue.Body.oKeyCheck = oKeyCheck;
            V5UpdateDukptResponse retVal = ((MTHSMServiceSoap)(this)).V5UpdateDukpt(inValue);
            oResultMsg = retVal.Body.oResultMsg;
            oMsg2Reader = retVal.Body.oMsg2Reader;
            oKeyCheck = retVal.Body.oKeyCheck;
            return retVal.Body.V5UpdateDukptResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<V5UpdateDukptResponse> MTHSMServiceSoap.V5UpdateDukptAsync(V5UpdateDukptRequest request) {
            return base.Channel.V5UpdateDukptAsync(request);
        }
        
        public System.Threading.Tasks.Task<V5UpdateDukptResponse> V5UpdateDukptAsync(string iCurrentMSCK, string iMSCIMsg, string iNewBDKName, string iNewKSN, string oResultMsg, string oMsg2Reader, string oKeyCheck) {
            V5UpdateDukptRequest inValue = new V5UpdateDukptRequest();
            inValue.Body = new V5UpdateDukptRequestBody();
            inValue.Body.iCurrentMSCK = iCurrentMSCK;
            inValue.Body.iMSCIMsg = iMSCIMsg;
            inValue.Body.iNewBDKName = iNewBDKName;
            inValue.Body.iNewKSN = iNewKSN;
            inValue.Body.oResultMsg = oResultMsg;
            inValue.Body.oMsg2Reader = oMsg2Reader;
            inValue.Body.oKeyCheck = oKeyCheck;
            return ((MTHSMServiceSoap)(this)).V5UpdateDukptAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        V5UpdateUserKeyResponse MTHSMServiceSoap.V5UpdateUserKey(V5UpdateUserKeyRequest request) {
            return base.Channel.V5UpdateUserKey(request);
        }
        
        public uint V5UpdateUserKey(string iCurrentMSCK, string iMSCIMsg, string iNewBDKName, string iNewKSN, ref string oResultMsg, ref string oMsg2Reader, ref string oKeyCheck) {
            V5UpdateUserKeyRequest inValue = new V5UpdateUserKeyRequest();
            inValue.Body = new V5UpdateUserKeyRequestBody();
            inValue.Body.iCurrentMSCK = iCurrentMSCK;
            inValue.Body.iMSCIMsg = iMSCIMsg;
            inValue.Body.iNewBDKName = iNewBDKName;
            inValue.Body.iNewKSN = iNewKSN;
            inValue.Body.oResultMsg = oResultMsg;
            inValue.Body.oMsg2Reader = oMsg2Reader;
            inValue.Body.oKeyCheck = oKeyCheck;
            V5UpdateUserKeyResponse retVal = ((MTHSMServiceSoap)(this)).V5UpdateUserKey(inValue);
            oResultMsg = retVal.Body.oResultMsg;
            oMsg2Reader = retVal.Body.oMsg2Reader;
            oKeyCheck = retVal.Body.oKeyCheck;
            return retVal.Body.V5UpdateUserKeyResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<V5UpdateUserKeyResponse> MTHSMServiceSoap.V5UpdateUserKeyAsync(V5UpdateUserKeyRequest request) {
            return base.Channel.V5UpdateUserKeyAsync(request);
        }
        
        public System.Threading.Tasks.Task<V5UpdateUserKeyResponse> V5UpdateUserKeyAsync(string iCurrentMSCK, string iMSCIMsg, string iNewBDKName, string iNewKSN, string oResultMsg, string oMsg2Reader, string oKeyCheck) {
            V5UpdateUserKeyRequest inValue = new V5UpdateUserKeyRequest();
            inValue.Body = new V5UpdateUserKeyRequestBody();
            inValue.Body.iCurrentMSCK = iCurrentMSCK;
            inValue.Body.iMSCIMsg = iMSCIMsg;
            inValue.Body.iNewBDKName = iNewBDKName;
            inValue.Body.iNewKSN = iNewKSN;
            inValue.Body.oResultMsg = oResultMsg;
            inValue.Body.oMsg2Reader = oMsg2Reader;
            inValue.Body.oKeyCheck = oKeyCheck;
            return ((MTHSMServiceSoap)(this)).V5UpdateUserKeyAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        V5UpdateDukptFromEncIPEKResponse MTHSMServiceSoap.V5UpdateDukptFromEncIPEK(V5UpdateDukptFromEncIPEKRequest request) {
            return base.Channel.V5UpdateDukptFromEncIPEK(request);
        }
        
        public uint V5UpdateDukptFromEncIPEK(string iCurrentMSCK, string iMSCIMsg, string iKEKName, string iNewKSN, string iEncIPEK, string iCheckSum, ref string oResultMsg, ref string oMsg2Reader, ref string oKeyCheck) {
            V5UpdateDukptFromEncIPEKRequest inValue = new V5UpdateDukptFromEncIPEKRequest();
            inValue.Body = new V5UpdateDukptFromEncIPEKRequestBody();
            inValue.Body.iCurrentMSCK = iCurrentMSCK;
            inValue.Body.iMSCIMsg = iMSCIMsg;
            inValue.Body.iKEKName = iKEKName;
            inValue.Body.iNewKSN = iNewKSN;
            inValue.Body.iEncIPEK = iEncIPEK;
            inValue.Body.iCheckSum = iCheckSum;
            inValue.Body.oResultMsg = oResultMsg;
            inValue.Body.oMsg2Reader = oMsg2Reader;
            inValue.Body.oKeyCheck = oKeyCheck;
            V5UpdateDukptFromEncIPEKResponse retVal = ((MTHSMServiceSoap)(this)).V5UpdateDukptFromEncIPEK(inValue);
            oResultMsg = retVal.Body.oResultMsg;
            oMsg2Reader = retVal.Body.oMsg2Reader;
            oKeyCheck = retVal.Body.oKeyCheck;
            return retVal.Body.V5UpdateDukptFromEncIPEKResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<V5UpdateDukptFromEncIPEKResponse> MTHSMServiceSoap.V5UpdateDukptFromEncIPEKAsync(V5UpdateDukptFromEncIPEKRequest request) {
            return base.Channel.V5UpdateDukptFromEncIPEKAsync(request);
        }
        
        public System.Threading.Tasks.Task<V5UpdateDukptFromEncIPEKResponse> V5UpdateDukptFromEncIPEKAsync(string iCurrentMSCK, string iMSCIMsg, string iKEKName, string iNewKSN, string iEncIPEK, string iCheckSum, string oResultMsg, string oMsg2Reader, string oKeyCheck) {
            V5UpdateDukptFromEncIPEKRequest inValue = new V5UpdateDukptFromEncIPEKRequest();
            inValue.Body = new V5UpdateDukptFromEncIPEKRequestBody();
            inValue.Body.iCurrentMSCK = iCurrentMSCK;
            inValue.Body.iMSCIMsg = iMSCIMsg;
            inValue.Body.iKEKName = iKEKName;
            inValue.Body.iNewKSN = iNewKSN;
            inValue.Body.iEncIPEK = iEncIPEK;
            inValue.Body.iCheckSum = iCheckSum;
            inValue.Body.oResultMsg = oResultMsg;
            inValue.Body.oMsg2Reader = oMsg2Reader;
            inValue.Body.oKeyCheck = oKeyCheck;
            return ((MTHSMServiceSoap)(this)).V5UpdateDukptFromEncIPEKAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        V5WrapIPEKResponse MTHSMServiceSoap.V5WrapIPEK(V5WrapIPEKRequest request) {
            return base.Channel.V5WrapIPEK(request);
        }
        
        public uint V5WrapIPEK(string KekName, string IPEK, ref string oEIPEK, ref string oKCV, ref string oResultMsg) {
            V5WrapIPEKRequest inValue = new V5WrapIPEKRequest();
            inValue.Body = new V5WrapIPEKRequestBody();
            inValue.Body.KekName = KekName;
            inValue.Body.IPEK = IPEK;
            inValue.Body.oEIPEK = oEIPEK;
            inValue.Body.oKCV = oKCV;
            inValue.Body.oResultMsg = oResultMsg;
            V5WrapIPEKResponse retVal = ((MTHSMServiceSoap)(this)).V5WrapIPEK(inValue);
            oEIPEK = retVal.Body.oEIPEK;
            oKCV = retVal.Body.oKCV;
            oResultMsg = retVal.Body.oResultMsg;
            return retVal.Body.V5WrapIPEKResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<V5WrapIPEKResponse> MTHSMServiceSoap.V5WrapIPEKAsync(V5WrapIPEKRequest request) {
            return base.Channel.V5WrapIPEKAsync(request);
        }
        
        public System.Threading.Tasks.Task<V5WrapIPEKResponse> V5WrapIPEKAsync(string KekName, string IPEK, string oEIPEK, string oKCV, string oResultMsg) {
            V5WrapIPEKRequest inValue = new V5WrapIPEKRequest();
            inValue.Body = new V5WrapIPEKRequestBody();
            inValue.Body.KekName = KekName;
            inValue.Body.IPEK = IPEK;
            inValue.Body.oEIPEK = oEIPEK;
            inValue.Body.oKCV = oKCV;
            inValue.Body.oResultMsg = oResultMsg;
            return ((MTHSMServiceSoap)(this)).V5WrapIPEKAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        V5MACKeyLoadResponse MTHSMServiceSoap.V5MACKeyLoad(V5MACKeyLoadRequest request) {
            return base.Channel.V5MACKeyLoad(request);
        }
        
        public uint V5MACKeyLoad(string iCurrentMSCK, string iMSCIMsg, string iMsg2Mac, ref string oMacBuf, ref string oResultMsg) {
            V5MACKeyLoadRequest inValue = new V5MACKeyLoadRequest();
            inValue.Body = new V5MACKeyLoadRequestBody();
            inValue.Body.iCurrentMSCK = iCurrentMSCK;
            inValue.Body.iMSCIMsg = iMSCIMsg;
            inValue.Body.iMsg2Mac = iMsg2Mac;
            inValue.Body.oMacBuf = oMacBuf;
            inValue.Body.oResultMsg = oResultMsg;
            V5MACKeyLoadResponse retVal = ((MTHSMServiceSoap)(this)).V5MACKeyLoad(inValue);
            oMacBuf = retVal.Body.oMacBuf;
            oResultMsg = retVal.Body.oResultMsg;
            return retVal.Body.V5MACKeyLoadResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<V5MACKeyLoadResponse> MTHSMServiceSoap.V5MACKeyLoadAsync(V5MACKeyLoadRequest request) {
            return base.Channel.V5MACKeyLoadAsync(request);
        }
        
        public System.Threading.Tasks.Task<V5MACKeyLoadResponse> V5MACKeyLoadAsync(string iCurrentMSCK, string iMSCIMsg, string iMsg2Mac, string oMacBuf, string oResultMsg) {
            V5MACKeyLoadRequest inValue = new V5MACKeyLoadRequest();
            inValue.Body = new V5MACKeyLoadRequestBody();
            inValue.Body.iCurrentMSCK = iCurrentMSCK;
            inValue.Body.iMSCIMsg = iMSCIMsg;
            inValue.Body.iMsg2Mac = iMsg2Mac;
            inValue.Body.oMacBuf = oMacBuf;
            inValue.Body.oResultMsg = oResultMsg;
            return ((MTHSMServiceSoap)(this)).V5MACKeyLoadAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        V5EncryptPANResponse MTHSMServiceSoap.V5EncryptPAN(V5EncryptPANRequest request) {
            return base.Channel.V5EncryptPAN(request);
        }
        
        public uint V5EncryptPAN(string skey_name, string sksn, string sdata_in, int data_in_len, ref string odata_out, ref string oresult_msg) {
            V5EncryptPANRequest inValue = new V5EncryptPANRequest();
            inValue.Body = new V5EncryptPANRequestBody();
            inValue.Body.skey_name = skey_name;
            inValue.Body.sksn = sksn;
            inValue.Body.sdata_in = sdata_in;
            inValue.Body.data_in_len = data_in_len;
            inValue.Body.odata_out = odata_out;
            inValue.Body.oresult_msg = oresult_msg;
            V5EncryptPANResponse retVal = ((MTHSMServiceSoap)(this)).V5EncryptPAN(inValue);
            odata_out = retVal.Body.odata_out;
            oresult_msg = retVal.Body.oresult_msg;
            return retVal.Body.V5EncryptPANResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<V5EncryptPANResponse> MTHSMServiceSoap.V5EncryptPANAsync(V5EncryptPANRequest request) {
            return base.Channel.V5EncryptPANAsync(request);
        }
        
        public System.Threading.Tasks.Task<V5EncryptPANResponse> V5EncryptPANAsync(string skey_name, string sksn, string sdata_in, int data_in_len, string odata_out, string oresult_msg) {
            V5EncryptPANRequest inValue = new V5EncryptPANRequest();
            inValue.Body = new V5EncryptPANRequestBody();
            inValue.Body.skey_name = skey_name;
            inValue.Body.sksn = sksn;
            inValue.Body.sdata_in = sdata_in;
            inValue.Body.data_in_len = data_in_len;
            inValue.Body.odata_out = odata_out;
            inValue.Body.oresult_msg = oresult_msg;
            return ((MTHSMServiceSoap)(this)).V5EncryptPANAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        V5DecryptEPANResponse MTHSMServiceSoap.V5DecryptEPAN(V5DecryptEPANRequest request) {
            return base.Channel.V5DecryptEPAN(request);
        }
        
        public uint V5DecryptEPAN(string tokenkname, string sksn, string sdata_in, int data_in_len, ref string odata_out, ref string oResultMsg) {
            V5DecryptEPANRequest inValue = new V5DecryptEPANRequest();
            inValue.Body = new V5DecryptEPANRequestBody();
            inValue.Body.tokenkname = tokenkname;
            inValue.Body.sksn = sksn;
            inValue.Body.sdata_in = sdata_in;
            inValue.Body.data_in_len = data_in_len;
            inValue.Body.odata_out = odata_out;
            inValue.Body.oResultMsg = oResultMsg;
            V5DecryptEPANResponse retVal = ((MTHSMServiceSoap)(this)).V5DecryptEPAN(inValue);
            odata_out = retVal.Body.odata_out;
            oResultMsg = retVal.Body.oResultMsg;
            return retVal.Body.V5DecryptEPANResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<V5DecryptEPANResponse> MTHSMServiceSoap.V5DecryptEPANAsync(V5DecryptEPANRequest request) {
            return base.Channel.V5DecryptEPANAsync(request);
        }
        
        public System.Threading.Tasks.Task<V5DecryptEPANResponse> V5DecryptEPANAsync(string tokenkname, string sksn, string sdata_in, int data_in_len, string odata_out, string oResultMsg) {
            V5DecryptEPANRequest inValue = new V5DecryptEPANRequest();
            inValue.Body = new V5DecryptEPANRequestBody();
            inValue.Body.tokenkname = tokenkname;
            inValue.Body.sksn = sksn;
            inValue.Body.sdata_in = sdata_in;
            inValue.Body.data_in_len = data_in_len;
            inValue.Body.odata_out = odata_out;
            inValue.Body.oResultMsg = oResultMsg;
            return ((MTHSMServiceSoap)(this)).V5DecryptEPANAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Decrypt31ExResponse MTHSMServiceSoap.Decrypt31Ex(Decrypt31ExRequest request) {
            return base.Channel.Decrypt31Ex(request);
        }
        
        public uint Decrypt31Ex(string lpstrKeyName, string lpstrKSN, string lpstrTrack1In, string lpstrTrack2In, string lpstrTrack3In, string lpstrMagnePrintIn, ref string lpstrResultMsg, ref string lpstrTrack1Out, ref string lpstrTrack2Out, ref string lpstrTrack3Out, ref string lpstrMagnePrintOut, string lpstrKeyName2, string lpstrKsn2, ref string lpstrEncPAN) {
            Decrypt31ExRequest inValue = new Decrypt31ExRequest();
            inValue.Body = new Decrypt31ExRequestBody();
            inValue.Body.lpstrKeyName = lpstrKeyName;
            inValue.Body.lpstrKSN = lpstrKSN;
            inValue.Body.lpstrTrack1In = lpstrTrack1In;
            inValue.Body.lpstrTrack2In = lpstrTrack2In;
            inValue.Body.lpstrTrack3In = lpstrTrack3In;
            inValue.Body.lpstrMagnePrintIn = lpstrMagnePrintIn;
            inValue.Body.lpstrResultMsg = lpstrResultMsg;
            inValue.Body.lpstrTrack1Out = lpstrTrack1Out;
            inValue.Body.lpstrTrack2Out = lpstrTrack2Out;
            inValue.Body.lpstrTrack3Out = lpstrTrack3Out;
            inValue.Body.lpstrMagnePrintOut = lpstrMagnePrintOut;
            inValue.Body.lpstrKeyName2 = lpstrKeyName2;
            inValue.Body.lpstrKsn2 = lpstrKsn2;
            inValue.Body.lpstrEncPAN = lpstrEncPAN;
            Decrypt31ExResponse retVal = ((MTHSMServiceSoap)(this)).Decrypt31Ex(inValue);
            lpstrResultMsg = retVal.Body.lpstrResultMsg;
            lpstrTrack1Out = retVal.Body.lpstrTrack1Out;
            lpstrTrack2Out = retVal.Body.lpstrTrack2Out;
            lpstrTrack3Out = retVal.Body.lpstrTrack3Out;
            lpstrMagnePrintOut = retVal.Body.lpstrMagnePrintOut;
            lpstrEncPAN = retVal.Body.lpstrEncPAN;
            return retVal.Body.Decrypt31ExResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Decrypt31ExResponse> MTHSMServiceSoap.Decrypt31ExAsync(Decrypt31ExRequest request) {
            return base.Channel.Decrypt31ExAsync(request);
        }
        
        public System.Threading.Tasks.Task<Decrypt31ExResponse> Decrypt31ExAsync(string lpstrKeyName, string lpstrKSN, string lpstrTrack1In, string lpstrTrack2In, string lpstrTrack3In, string lpstrMagnePrintIn, string lpstrResultMsg, string lpstrTrack1Out, string lpstrTrack2Out, string lpstrTrack3Out, string lpstrMagnePrintOut, string lpstrKeyName2, string lpstrKsn2, string lpstrEncPAN) {
            Decrypt31ExRequest inValue = new Decrypt31ExRequest();
            inValue.Body = new Decrypt31ExRequestBody();
            inValue.Body.lpstrKeyName = lpstrKeyName;
            inValue.Body.lpstrKSN = lpstrKSN;
            inValue.Body.lpstrTrack1In = lpstrTrack1In;
            inValue.Body.lpstrTrack2In = lpstrTrack2In;
            inValue.Body.lpstrTrack3In = lpstrTrack3In;
            inValue.Body.lpstrMagnePrintIn = lpstrMagnePrintIn;
            inValue.Body.lpstrResultMsg = lpstrResultMsg;
            inValue.Body.lpstrTrack1Out = lpstrTrack1Out;
            inValue.Body.lpstrTrack2Out = lpstrTrack2Out;
            inValue.Body.lpstrTrack3Out = lpstrTrack3Out;
            inValue.Body.lpstrMagnePrintOut = lpstrMagnePrintOut;
            inValue.Body.lpstrKeyName2 = lpstrKeyName2;
            inValue.Body.lpstrKsn2 = lpstrKsn2;
            inValue.Body.lpstrEncPAN = lpstrEncPAN;
            return ((MTHSMServiceSoap)(this)).Decrypt31ExAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        V5GetMSCKAutoGenCmdResponse MTHSMServiceSoap.V5GetMSCKAutoGenCmd(V5GetMSCKAutoGenCmdRequest request) {
            return base.Channel.V5GetMSCKAutoGenCmd(request);
        }
        
        public uint V5GetMSCKAutoGenCmd(string sDSN, ref string oExtDSNHexStr, ref string oMsg2Reader, ref string oResultMsg) {
            V5GetMSCKAutoGenCmdRequest inValue = new V5GetMSCKAutoGenCmdRequest();
            inValue.Body = new V5GetMSCKAutoGenCmdRequestBody();
            inValue.Body.sDSN = sDSN;
            inValue.Body.oExtDSNHexStr = oExtDSNHexStr;
            inValue.Body.oMsg2Reader = oMsg2Reader;
            inValue.Body.oResultMsg = oResultMsg;
            V5GetMSCKAutoGenCmdResponse retVal = ((MTHSMServiceSoap)(this)).V5GetMSCKAutoGenCmd(inValue);
            oExtDSNHexStr = retVal.Body.oExtDSNHexStr;
            oMsg2Reader = retVal.Body.oMsg2Reader;
            oResultMsg = retVal.Body.oResultMsg;
            return retVal.Body.V5GetMSCKAutoGenCmdResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<V5GetMSCKAutoGenCmdResponse> MTHSMServiceSoap.V5GetMSCKAutoGenCmdAsync(V5GetMSCKAutoGenCmdRequest request) {
            return base.Channel.V5GetMSCKAutoGenCmdAsync(request);
        }
        
        public System.Threading.Tasks.Task<V5GetMSCKAutoGenCmdResponse> V5GetMSCKAutoGenCmdAsync(string sDSN, string oExtDSNHexStr, string oMsg2Reader, string oResultMsg) {
            V5GetMSCKAutoGenCmdRequest inValue = new V5GetMSCKAutoGenCmdRequest();
            inValue.Body = new V5GetMSCKAutoGenCmdRequestBody();
            inValue.Body.sDSN = sDSN;
            inValue.Body.oExtDSNHexStr = oExtDSNHexStr;
            inValue.Body.oMsg2Reader = oMsg2Reader;
            inValue.Body.oResultMsg = oResultMsg;
            return ((MTHSMServiceSoap)(this)).V5GetMSCKAutoGenCmdAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        V5UpdateAutoGenMSCKResponse MTHSMServiceSoap.V5UpdateAutoGenMSCK(V5UpdateAutoGenMSCKRequest request) {
            return base.Channel.V5UpdateAutoGenMSCK(request);
        }
        
        public uint V5UpdateAutoGenMSCK(string iCurrentMSCK, string iMSCIMsg, string iNewKeyName, string iNewKeyID, ref string oResultMsg, ref string oMsg2Reader, ref string oKeyCheck) {
            V5UpdateAutoGenMSCKRequest inValue = new V5UpdateAutoGenMSCKRequest();
            inValue.Body = new V5UpdateAutoGenMSCKRequestBody();
            inValue.Body.iCurrentMSCK = iCurrentMSCK;
            inValue.Body.iMSCIMsg = iMSCIMsg;
            inValue.Body.iNewKeyName = iNewKeyName;
            inValue.Body.iNewKeyID = iNewKeyID;
            inValue.Body.oResultMsg = oResultMsg;
            inValue.Body.oMsg2Reader = oMsg2Reader;
            inValue.Body.oKeyCheck = oKeyCheck;
            V5UpdateAutoGenMSCKResponse retVal = ((MTHSMServiceSoap)(this)).V5UpdateAutoGenMSCK(inValue);
            oResultMsg = retVal.Body.oResultMsg;
            oMsg2Reader = retVal.Body.oMsg2Reader;
            oKeyCheck = retVal.Body.oKeyCheck;
            return retVal.Body.V5UpdateAutoGenMSCKResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<V5UpdateAutoGenMSCKResponse> MTHSMServiceSoap.V5UpdateAutoGenMSCKAsync(V5UpdateAutoGenMSCKRequest request) {
            return base.Channel.V5UpdateAutoGenMSCKAsync(request);
        }
        
        public System.Threading.Tasks.Task<V5UpdateAutoGenMSCKResponse> V5UpdateAutoGenMSCKAsync(string iCurrentMSCK, string iMSCIMsg, string iNewKeyName, string iNewKeyID, string oResultMsg, string oMsg2Reader, string oKeyCheck) {
            V5UpdateAutoGenMSCKRequest inValue = new V5UpdateAutoGenMSCKRequest();
            inValue.Body = new V5UpdateAutoGenMSCKRequestBody();
            inValue.Body.iCurrentMSCK = iCurrentMSCK;
            inValue.Body.iMSCIMsg = iMSCIMsg;
            inValue.Body.iNewKeyName = iNewKeyName;
            inValue.Body.iNewKeyID = iNewKeyID;
            inValue.Body.oResultMsg = oResultMsg;
            inValue.Body.oMsg2Reader = oMsg2Reader;
            inValue.Body.oKeyCheck = oKeyCheck;
            return ((MTHSMServiceSoap)(this)).V5UpdateAutoGenMSCKAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        V5UpdateMSCKandDUKPTResponse MTHSMServiceSoap.V5UpdateMSCKandDUKPT(V5UpdateMSCKandDUKPTRequest request) {
            return base.Channel.V5UpdateMSCKandDUKPT(request);
        }
        
        public V5MSCKandDUKPTKeyUpdateResult V5UpdateMSCKandDUKPT(V5MSCKandDUKPTKeyUpdateInput V5MSCKandDUKPTKeyUpdateInputObj) {
            V5UpdateMSCKandDUKPTRequest inValue = new V5UpdateMSCKandDUKPTRequest();
            inValue.Body = new V5UpdateMSCKandDUKPTRequestBody();
            inValue.Body.V5MSCKandDUKPTKeyUpdateInputObj = V5MSCKandDUKPTKeyUpdateInputObj;
            V5UpdateMSCKandDUKPTResponse retVal = ((MTHSMServiceSoap)(this)).V5UpdateMSCKandDUKPT(inValue);
            return retVal.Body.V5UpdateMSCKandDUKPTResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<V5UpdateMSCKandDUKPTResponse> MTHSMServiceSoap.V5UpdateMSCKandDUKPTAsync(V5UpdateMSCKandDUKPTRequest request) {
            return base.Channel.V5UpdateMSCKandDUKPTAsync(request);
        }
        
        public System.Threading.Tasks.Task<V5UpdateMSCKandDUKPTResponse> V5UpdateMSCKandDUKPTAsync(V5MSCKandDUKPTKeyUpdateInput V5MSCKandDUKPTKeyUpdateInputObj) {
            V5UpdateMSCKandDUKPTRequest inValue = new V5UpdateMSCKandDUKPTRequest();
            inValue.Body = new V5UpdateMSCKandDUKPTRequestBody();
            inValue.Body.V5MSCKandDUKPTKeyUpdateInputObj = V5MSCKandDUKPTKeyUpdateInputObj;
            return ((MTHSMServiceSoap)(this)).V5UpdateMSCKandDUKPTAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckHealthResponse MTHSMServiceSoap.CheckHealth(CheckHealthRequest request) {
            return base.Channel.CheckHealth(request);
        }
        
        public string CheckHealth() {
            CheckHealthRequest inValue = new CheckHealthRequest();
            inValue.Body = new CheckHealthRequestBody();
            CheckHealthResponse retVal = ((MTHSMServiceSoap)(this)).CheckHealth(inValue);
            return retVal.Body.CheckHealthResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CheckHealthResponse> MTHSMServiceSoap.CheckHealthAsync(CheckHealthRequest request) {
            return base.Channel.CheckHealthAsync(request);
        }
        
        public System.Threading.Tasks.Task<CheckHealthResponse> CheckHealthAsync() {
            CheckHealthRequest inValue = new CheckHealthRequest();
            inValue.Body = new CheckHealthRequestBody();
            return ((MTHSMServiceSoap)(this)).CheckHealthAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IPADUpdateKeyResponse MTHSMServiceSoap.IPADUpdateKey(IPADUpdateKeyRequest request) {
            return base.Channel.IPADUpdateKey(request);
        }
        
        public uint IPADUpdateKey(string TokenBDK, byte KeyType, byte[] DeviceCert, byte[] Challenge, byte[] KSN, out byte[] SignedMessage, out ushort KCV, out string oResultMsg) {
            IPADUpdateKeyRequest inValue = new IPADUpdateKeyRequest();
            inValue.Body = new IPADUpdateKeyRequestBody();
            inValue.Body.TokenBDK = TokenBDK;
            inValue.Body.KeyType = KeyType;
            inValue.Body.DeviceCert = DeviceCert;
            inValue.Body.Challenge = Challenge;
            inValue.Body.KSN = KSN;
            IPADUpdateKeyResponse retVal = ((MTHSMServiceSoap)(this)).IPADUpdateKey(inValue);
            SignedMessage = retVal.Body.SignedMessage;
            KCV = retVal.Body.KCV;
            oResultMsg = retVal.Body.oResultMsg;
            return retVal.Body.IPADUpdateKeyResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IPADUpdateKeyResponse> MTHSMServiceSoap.IPADUpdateKeyAsync(IPADUpdateKeyRequest request) {
            return base.Channel.IPADUpdateKeyAsync(request);
        }
        
        public System.Threading.Tasks.Task<IPADUpdateKeyResponse> IPADUpdateKeyAsync(string TokenBDK, byte KeyType, byte[] DeviceCert, byte[] Challenge, byte[] KSN) {
            IPADUpdateKeyRequest inValue = new IPADUpdateKeyRequest();
            inValue.Body = new IPADUpdateKeyRequestBody();
            inValue.Body.TokenBDK = TokenBDK;
            inValue.Body.KeyType = KeyType;
            inValue.Body.DeviceCert = DeviceCert;
            inValue.Body.Challenge = Challenge;
            inValue.Body.KSN = KSN;
            return ((MTHSMServiceSoap)(this)).IPADUpdateKeyAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IPADUpdateKeyExResponse MTHSMServiceSoap.IPADUpdateKeyEx(IPADUpdateKeyExRequest request) {
            return base.Channel.IPADUpdateKeyEx(request);
        }
        
        public uint IPADUpdateKeyEx(string TokenBDK, byte KeyType, byte[] DeviceCert, byte[] Challenge, byte[] KSN, out byte[] SignedMessage, out uint DukptKCV, out uint BaseKCV, out string oResultMsg) {
            IPADUpdateKeyExRequest inValue = new IPADUpdateKeyExRequest();
            inValue.Body = new IPADUpdateKeyExRequestBody();
            inValue.Body.TokenBDK = TokenBDK;
            inValue.Body.KeyType = KeyType;
            inValue.Body.DeviceCert = DeviceCert;
            inValue.Body.Challenge = Challenge;
            inValue.Body.KSN = KSN;
            IPADUpdateKeyExResponse retVal = ((MTHSMServiceSoap)(this)).IPADUpdateKeyEx(inValue);
            SignedMessage = retVal.Body.SignedMessage;
            DukptKCV = retVal.Body.DukptKCV;
            BaseKCV = retVal.Body.BaseKCV;
            oResultMsg = retVal.Body.oResultMsg;
            return retVal.Body.IPADUpdateKeyExResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IPADUpdateKeyExResponse> MTHSMServiceSoap.IPADUpdateKeyExAsync(IPADUpdateKeyExRequest request) {
            return base.Channel.IPADUpdateKeyExAsync(request);
        }
        
        public System.Threading.Tasks.Task<IPADUpdateKeyExResponse> IPADUpdateKeyExAsync(string TokenBDK, byte KeyType, byte[] DeviceCert, byte[] Challenge, byte[] KSN) {
            IPADUpdateKeyExRequest inValue = new IPADUpdateKeyExRequest();
            inValue.Body = new IPADUpdateKeyExRequestBody();
            inValue.Body.TokenBDK = TokenBDK;
            inValue.Body.KeyType = KeyType;
            inValue.Body.DeviceCert = DeviceCert;
            inValue.Body.Challenge = Challenge;
            inValue.Body.KSN = KSN;
            return ((MTHSMServiceSoap)(this)).IPADUpdateKeyExAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IPADUpdateAuthKeyResponse MTHSMServiceSoap.IPADUpdateAuthKey(IPADUpdateAuthKeyRequest request) {
            return base.Channel.IPADUpdateAuthKey(request);
        }
        
        public uint IPADUpdateAuthKey(string TokenBDK, byte KeyType, byte[] DeviceCert, byte[] Challenge, byte[] KeyLabel, byte[] DeviceSN, out byte[] SignedMessage, out uint KCV, out string oResultMsg) {
            IPADUpdateAuthKeyRequest inValue = new IPADUpdateAuthKeyRequest();
            inValue.Body = new IPADUpdateAuthKeyRequestBody();
            inValue.Body.TokenBDK = TokenBDK;
            inValue.Body.KeyType = KeyType;
            inValue.Body.DeviceCert = DeviceCert;
            inValue.Body.Challenge = Challenge;
            inValue.Body.KeyLabel = KeyLabel;
            inValue.Body.DeviceSN = DeviceSN;
            IPADUpdateAuthKeyResponse retVal = ((MTHSMServiceSoap)(this)).IPADUpdateAuthKey(inValue);
            SignedMessage = retVal.Body.SignedMessage;
            KCV = retVal.Body.KCV;
            oResultMsg = retVal.Body.oResultMsg;
            return retVal.Body.IPADUpdateAuthKeyResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IPADUpdateAuthKeyResponse> MTHSMServiceSoap.IPADUpdateAuthKeyAsync(IPADUpdateAuthKeyRequest request) {
            return base.Channel.IPADUpdateAuthKeyAsync(request);
        }
        
        public System.Threading.Tasks.Task<IPADUpdateAuthKeyResponse> IPADUpdateAuthKeyAsync(string TokenBDK, byte KeyType, byte[] DeviceCert, byte[] Challenge, byte[] KeyLabel, byte[] DeviceSN) {
            IPADUpdateAuthKeyRequest inValue = new IPADUpdateAuthKeyRequest();
            inValue.Body = new IPADUpdateAuthKeyRequestBody();
            inValue.Body.TokenBDK = TokenBDK;
            inValue.Body.KeyType = KeyType;
            inValue.Body.DeviceCert = DeviceCert;
            inValue.Body.Challenge = Challenge;
            inValue.Body.KeyLabel = KeyLabel;
            inValue.Body.DeviceSN = DeviceSN;
            return ((MTHSMServiceSoap)(this)).IPADUpdateAuthKeyAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IPADUpdateAuthKeyExResponse MTHSMServiceSoap.IPADUpdateAuthKeyEx(IPADUpdateAuthKeyExRequest request) {
            return base.Channel.IPADUpdateAuthKeyEx(request);
        }
        
        public uint IPADUpdateAuthKeyEx(string TokenBDK, byte KeyType, byte[] DeviceCert, byte[] Challenge, byte[] KeyLabel, byte[] DeviceSN, out byte[] SignedMessage, out uint DerivedKCV, out uint BaseKCV, out string oResultMsg) {
            IPADUpdateAuthKeyExRequest inValue = new IPADUpdateAuthKeyExRequest();
            inValue.Body = new IPADUpdateAuthKeyExRequestBody();
            inValue.Body.TokenBDK = TokenBDK;
            inValue.Body.KeyType = KeyType;
            inValue.Body.DeviceCert = DeviceCert;
            inValue.Body.Challenge = Challenge;
            inValue.Body.KeyLabel = KeyLabel;
            inValue.Body.DeviceSN = DeviceSN;
            IPADUpdateAuthKeyExResponse retVal = ((MTHSMServiceSoap)(this)).IPADUpdateAuthKeyEx(inValue);
            SignedMessage = retVal.Body.SignedMessage;
            DerivedKCV = retVal.Body.DerivedKCV;
            BaseKCV = retVal.Body.BaseKCV;
            oResultMsg = retVal.Body.oResultMsg;
            return retVal.Body.IPADUpdateAuthKeyExResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IPADUpdateAuthKeyExResponse> MTHSMServiceSoap.IPADUpdateAuthKeyExAsync(IPADUpdateAuthKeyExRequest request) {
            return base.Channel.IPADUpdateAuthKeyExAsync(request);
        }
        
        public System.Threading.Tasks.Task<IPADUpdateAuthKeyExResponse> IPADUpdateAuthKeyExAsync(string TokenBDK, byte KeyType, byte[] DeviceCert, byte[] Challenge, byte[] KeyLabel, byte[] DeviceSN) {
            IPADUpdateAuthKeyExRequest inValue = new IPADUpdateAuthKeyExRequest();
            inValue.Body = new IPADUpdateAuthKeyExRequestBody();
            inValue.Body.TokenBDK = TokenBDK;
            inValue.Body.KeyType = KeyType;
            inValue.Body.DeviceCert = DeviceCert;
            inValue.Body.Challenge = Challenge;
            inValue.Body.KeyLabel = KeyLabel;
            inValue.Body.DeviceSN = DeviceSN;
            return ((MTHSMServiceSoap)(this)).IPADUpdateAuthKeyExAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IPADUpdateFixedKeyResponse MTHSMServiceSoap.IPADUpdateFixedKey(IPADUpdateFixedKeyRequest request) {
            return base.Channel.IPADUpdateFixedKey(request);
        }
        
        public uint IPADUpdateFixedKey(string TokenBDK, byte KeyType, byte[] DeviceCert, byte[] Challenge, byte[] KeyLabel, byte[] DeviceSN, out byte[] SignedMessage, out uint KCV, out string oResultMsg) {
            IPADUpdateFixedKeyRequest inValue = new IPADUpdateFixedKeyRequest();
            inValue.Body = new IPADUpdateFixedKeyRequestBody();
            inValue.Body.TokenBDK = TokenBDK;
            inValue.Body.KeyType = KeyType;
            inValue.Body.DeviceCert = DeviceCert;
            inValue.Body.Challenge = Challenge;
            inValue.Body.KeyLabel = KeyLabel;
            inValue.Body.DeviceSN = DeviceSN;
            IPADUpdateFixedKeyResponse retVal = ((MTHSMServiceSoap)(this)).IPADUpdateFixedKey(inValue);
            SignedMessage = retVal.Body.SignedMessage;
            KCV = retVal.Body.KCV;
            oResultMsg = retVal.Body.oResultMsg;
            return retVal.Body.IPADUpdateFixedKeyResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IPADUpdateFixedKeyResponse> MTHSMServiceSoap.IPADUpdateFixedKeyAsync(IPADUpdateFixedKeyRequest request) {
            return base.Channel.IPADUpdateFixedKeyAsync(request);
        }
        
        public System.Threading.Tasks.Task<IPADUpdateFixedKeyResponse> IPADUpdateFixedKeyAsync(string TokenBDK, byte KeyType, byte[] DeviceCert, byte[] Challenge, byte[] KeyLabel, byte[] DeviceSN) {
            IPADUpdateFixedKeyRequest inValue = new IPADUpdateFixedKeyRequest();
            inValue.Body = new IPADUpdateFixedKeyRequestBody();
            inValue.Body.TokenBDK = TokenBDK;
            inValue.Body.KeyType = KeyType;
            inValue.Body.DeviceCert = DeviceCert;
            inValue.Body.Challenge = Challenge;
            inValue.Body.KeyLabel = KeyLabel;
            inValue.Body.DeviceSN = DeviceSN;
            return ((MTHSMServiceSoap)(this)).IPADUpdateFixedKeyAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IPADUpdateSecretKeyResponse MTHSMServiceSoap.IPADUpdateSecretKey(IPADUpdateSecretKeyRequest request) {
            return base.Channel.IPADUpdateSecretKey(request);
        }
        
        public uint IPADUpdateSecretKey(string TokenBDK, byte KeyType, byte[] DeviceCert, byte[] Challenge, byte[] KeyLabel, byte[] DeviceSN, out byte[] SignedMessage, out ulong KCV, out string oResultMsg) {
            IPADUpdateSecretKeyRequest inValue = new IPADUpdateSecretKeyRequest();
            inValue.Body = new IPADUpdateSecretKeyRequestBody();
            inValue.Body.TokenBDK = TokenBDK;
            inValue.Body.KeyType = KeyType;
            inValue.Body.DeviceCert = DeviceCert;
            inValue.Body.Challenge = Challenge;
            inValue.Body.KeyLabel = KeyLabel;
            inValue.Body.DeviceSN = DeviceSN;
            IPADUpdateSecretKeyResponse retVal = ((MTHSMServiceSoap)(this)).IPADUpdateSecretKey(inValue);
            SignedMessage = retVal.Body.SignedMessage;
            KCV = retVal.Body.KCV;
            oResultMsg = retVal.Body.oResultMsg;
            return retVal.Body.IPADUpdateSecretKeyResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IPADUpdateSecretKeyResponse> MTHSMServiceSoap.IPADUpdateSecretKeyAsync(IPADUpdateSecretKeyRequest request) {
            return base.Channel.IPADUpdateSecretKeyAsync(request);
        }
        
        public System.Threading.Tasks.Task<IPADUpdateSecretKeyResponse> IPADUpdateSecretKeyAsync(string TokenBDK, byte KeyType, byte[] DeviceCert, byte[] Challenge, byte[] KeyLabel, byte[] DeviceSN) {
            IPADUpdateSecretKeyRequest inValue = new IPADUpdateSecretKeyRequest();
            inValue.Body = new IPADUpdateSecretKeyRequestBody();
            inValue.Body.TokenBDK = TokenBDK;
            inValue.Body.KeyType = KeyType;
            inValue.Body.DeviceCert = DeviceCert;
            inValue.Body.Challenge = Challenge;
            inValue.Body.KeyLabel = KeyLabel;
            inValue.Body.DeviceSN = DeviceSN;
            return ((MTHSMServiceSoap)(this)).IPADUpdateSecretKeyAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IPADPKIAuthResponse MTHSMServiceSoap.IPADPKIAuth(IPADPKIAuthRequest request) {
            return base.Channel.IPADPKIAuth(request);
        }
        
        public uint IPADPKIAuth(byte KeyType, byte[] DeviceCert, byte[] Challenge, out byte[] SignedMessage, out uint keyHash, out string oResultMsg) {
            IPADPKIAuthRequest inValue = new IPADPKIAuthRequest();
            inValue.Body = new IPADPKIAuthRequestBody();
            inValue.Body.KeyType = KeyType;
            inValue.Body.DeviceCert = DeviceCert;
            inValue.Body.Challenge = Challenge;
            IPADPKIAuthResponse retVal = ((MTHSMServiceSoap)(this)).IPADPKIAuth(inValue);
            SignedMessage = retVal.Body.SignedMessage;
            keyHash = retVal.Body.keyHash;
            oResultMsg = retVal.Body.oResultMsg;
            return retVal.Body.IPADPKIAuthResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IPADPKIAuthResponse> MTHSMServiceSoap.IPADPKIAuthAsync(IPADPKIAuthRequest request) {
            return base.Channel.IPADPKIAuthAsync(request);
        }
        
        public System.Threading.Tasks.Task<IPADPKIAuthResponse> IPADPKIAuthAsync(byte KeyType, byte[] DeviceCert, byte[] Challenge) {
            IPADPKIAuthRequest inValue = new IPADPKIAuthRequest();
            inValue.Body = new IPADPKIAuthRequestBody();
            inValue.Body.KeyType = KeyType;
            inValue.Body.DeviceCert = DeviceCert;
            inValue.Body.Challenge = Challenge;
            return ((MTHSMServiceSoap)(this)).IPADPKIAuthAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IPADUseAuthKeyResponse MTHSMServiceSoap.IPADUseAuthKey(IPADUseAuthKeyRequest request) {
            return base.Channel.IPADUseAuthKey(request);
        }
        
        public uint IPADUseAuthKey(string TokenBDK, byte KeyType, ref byte[] Token, byte[] DeviceCert, byte[] Challenge, byte[] KeyLabel, byte[] DeviceSN, out byte[] SignedMessage, out string oResultMsg) {
            IPADUseAuthKeyRequest inValue = new IPADUseAuthKeyRequest();
            inValue.Body = new IPADUseAuthKeyRequestBody();
            inValue.Body.TokenBDK = TokenBDK;
            inValue.Body.KeyType = KeyType;
            inValue.Body.Token = Token;
            inValue.Body.DeviceCert = DeviceCert;
            inValue.Body.Challenge = Challenge;
            inValue.Body.KeyLabel = KeyLabel;
            inValue.Body.DeviceSN = DeviceSN;
            IPADUseAuthKeyResponse retVal = ((MTHSMServiceSoap)(this)).IPADUseAuthKey(inValue);
            Token = retVal.Body.Token;
            SignedMessage = retVal.Body.SignedMessage;
            oResultMsg = retVal.Body.oResultMsg;
            return retVal.Body.IPADUseAuthKeyResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IPADUseAuthKeyResponse> MTHSMServiceSoap.IPADUseAuthKeyAsync(IPADUseAuthKeyRequest request) {
            return base.Channel.IPADUseAuthKeyAsync(request);
        }
        
        public System.Threading.Tasks.Task<IPADUseAuthKeyResponse> IPADUseAuthKeyAsync(string TokenBDK, byte KeyType, byte[] Token, byte[] DeviceCert, byte[] Challenge, byte[] KeyLabel, byte[] DeviceSN) {
            IPADUseAuthKeyRequest inValue = new IPADUseAuthKeyRequest();
            inValue.Body = new IPADUseAuthKeyRequestBody();
            inValue.Body.TokenBDK = TokenBDK;
            inValue.Body.KeyType = KeyType;
            inValue.Body.Token = Token;
            inValue.Body.DeviceCert = DeviceCert;
            inValue.Body.Challenge = Challenge;
            inValue.Body.KeyLabel = KeyLabel;
            inValue.Body.DeviceSN = DeviceSN;
            return ((MTHSMServiceSoap)(this)).IPADUseAuthKeyAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IPADSignConfigResponse MTHSMServiceSoap.IPADSignConfig(IPADSignConfigRequest request) {
            return base.Channel.IPADSignConfig(request);
        }
        
        public uint IPADSignConfig(byte KeyType, byte[] Challenge, byte[] Command, out byte[] SignedMessage, out string oResultMsg) {
            IPADSignConfigRequest inValue = new IPADSignConfigRequest();
            inValue.Body = new IPADSignConfigRequestBody();
            inValue.Body.KeyType = KeyType;
            inValue.Body.Challenge = Challenge;
            inValue.Body.Command = Command;
            IPADSignConfigResponse retVal = ((MTHSMServiceSoap)(this)).IPADSignConfig(inValue);
            SignedMessage = retVal.Body.SignedMessage;
            oResultMsg = retVal.Body.oResultMsg;
            return retVal.Body.IPADSignConfigResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IPADSignConfigResponse> MTHSMServiceSoap.IPADSignConfigAsync(IPADSignConfigRequest request) {
            return base.Channel.IPADSignConfigAsync(request);
        }
        
        public System.Threading.Tasks.Task<IPADSignConfigResponse> IPADSignConfigAsync(byte KeyType, byte[] Challenge, byte[] Command) {
            IPADSignConfigRequest inValue = new IPADSignConfigRequest();
            inValue.Body = new IPADSignConfigRequestBody();
            inValue.Body.KeyType = KeyType;
            inValue.Body.Challenge = Challenge;
            inValue.Body.Command = Command;
            return ((MTHSMServiceSoap)(this)).IPADSignConfigAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IPADMfgUnbindResponse MTHSMServiceSoap.IPADMfgUnbind(IPADMfgUnbindRequest request) {
            return base.Channel.IPADMfgUnbind(request);
        }
        
        public uint IPADMfgUnbind(byte ID, byte[] Challenge, byte[] CertSerialNumber, out byte[] SignedMessage, out string oResultMsg) {
            IPADMfgUnbindRequest inValue = new IPADMfgUnbindRequest();
            inValue.Body = new IPADMfgUnbindRequestBody();
            inValue.Body.ID = ID;
            inValue.Body.Challenge = Challenge;
            inValue.Body.CertSerialNumber = CertSerialNumber;
            IPADMfgUnbindResponse retVal = ((MTHSMServiceSoap)(this)).IPADMfgUnbind(inValue);
            SignedMessage = retVal.Body.SignedMessage;
            oResultMsg = retVal.Body.oResultMsg;
            return retVal.Body.IPADMfgUnbindResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IPADMfgUnbindResponse> MTHSMServiceSoap.IPADMfgUnbindAsync(IPADMfgUnbindRequest request) {
            return base.Channel.IPADMfgUnbindAsync(request);
        }
        
        public System.Threading.Tasks.Task<IPADMfgUnbindResponse> IPADMfgUnbindAsync(byte ID, byte[] Challenge, byte[] CertSerialNumber) {
            IPADMfgUnbindRequest inValue = new IPADMfgUnbindRequest();
            inValue.Body = new IPADMfgUnbindRequestBody();
            inValue.Body.ID = ID;
            inValue.Body.Challenge = Challenge;
            inValue.Body.CertSerialNumber = CertSerialNumber;
            return ((MTHSMServiceSoap)(this)).IPADMfgUnbindAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IPADMfgRebindResponse MTHSMServiceSoap.IPADMfgRebind(IPADMfgRebindRequest request) {
            return base.Channel.IPADMfgRebind(request);
        }
        
        public uint IPADMfgRebind(byte ID, byte[] Challenge, byte[] CertSerialNumber, byte[] CertNew, out byte[] SignedMessage, out string oResultMsg) {
            IPADMfgRebindRequest inValue = new IPADMfgRebindRequest();
            inValue.Body = new IPADMfgRebindRequestBody();
            inValue.Body.ID = ID;
            inValue.Body.Challenge = Challenge;
            inValue.Body.CertSerialNumber = CertSerialNumber;
            inValue.Body.CertNew = CertNew;
            IPADMfgRebindResponse retVal = ((MTHSMServiceSoap)(this)).IPADMfgRebind(inValue);
            SignedMessage = retVal.Body.SignedMessage;
            oResultMsg = retVal.Body.oResultMsg;
            return retVal.Body.IPADMfgRebindResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IPADMfgRebindResponse> MTHSMServiceSoap.IPADMfgRebindAsync(IPADMfgRebindRequest request) {
            return base.Channel.IPADMfgRebindAsync(request);
        }
        
        public System.Threading.Tasks.Task<IPADMfgRebindResponse> IPADMfgRebindAsync(byte ID, byte[] Challenge, byte[] CertSerialNumber, byte[] CertNew) {
            IPADMfgRebindRequest inValue = new IPADMfgRebindRequest();
            inValue.Body = new IPADMfgRebindRequestBody();
            inValue.Body.ID = ID;
            inValue.Body.Challenge = Challenge;
            inValue.Body.CertSerialNumber = CertSerialNumber;
            inValue.Body.CertNew = CertNew;
            return ((MTHSMServiceSoap)(this)).IPADMfgRebindAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IPADCertUnbindResponse MTHSMServiceSoap.IPADCertUnbind(IPADCertUnbindRequest request) {
            return base.Channel.IPADCertUnbind(request);
        }
        
        public uint IPADCertUnbind(byte KeyType, byte[] Challenge, out byte[] SignedMessage, out string oResultMsg) {
            IPADCertUnbindRequest inValue = new IPADCertUnbindRequest();
            inValue.Body = new IPADCertUnbindRequestBody();
            inValue.Body.KeyType = KeyType;
            inValue.Body.Challenge = Challenge;
            IPADCertUnbindResponse retVal = ((MTHSMServiceSoap)(this)).IPADCertUnbind(inValue);
            SignedMessage = retVal.Body.SignedMessage;
            oResultMsg = retVal.Body.oResultMsg;
            return retVal.Body.IPADCertUnbindResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IPADCertUnbindResponse> MTHSMServiceSoap.IPADCertUnbindAsync(IPADCertUnbindRequest request) {
            return base.Channel.IPADCertUnbindAsync(request);
        }
        
        public System.Threading.Tasks.Task<IPADCertUnbindResponse> IPADCertUnbindAsync(byte KeyType, byte[] Challenge) {
            IPADCertUnbindRequest inValue = new IPADCertUnbindRequest();
            inValue.Body = new IPADCertUnbindRequestBody();
            inValue.Body.KeyType = KeyType;
            inValue.Body.Challenge = Challenge;
            return ((MTHSMServiceSoap)(this)).IPADCertUnbindAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IPADCertRebindResponse MTHSMServiceSoap.IPADCertRebind(IPADCertRebindRequest request) {
            return base.Channel.IPADCertRebind(request);
        }
        
        public uint IPADCertRebind(byte KeyType, byte[] Challenge, byte[] CertNew, out byte[] SignedMessage, out string oResultMsg) {
            IPADCertRebindRequest inValue = new IPADCertRebindRequest();
            inValue.Body = new IPADCertRebindRequestBody();
            inValue.Body.KeyType = KeyType;
            inValue.Body.Challenge = Challenge;
            inValue.Body.CertNew = CertNew;
            IPADCertRebindResponse retVal = ((MTHSMServiceSoap)(this)).IPADCertRebind(inValue);
            SignedMessage = retVal.Body.SignedMessage;
            oResultMsg = retVal.Body.oResultMsg;
            return retVal.Body.IPADCertRebindResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IPADCertRebindResponse> MTHSMServiceSoap.IPADCertRebindAsync(IPADCertRebindRequest request) {
            return base.Channel.IPADCertRebindAsync(request);
        }
        
        public System.Threading.Tasks.Task<IPADCertRebindResponse> IPADCertRebindAsync(byte KeyType, byte[] Challenge, byte[] CertNew) {
            IPADCertRebindRequest inValue = new IPADCertRebindRequest();
            inValue.Body = new IPADCertRebindRequestBody();
            inValue.Body.KeyType = KeyType;
            inValue.Body.Challenge = Challenge;
            inValue.Body.CertNew = CertNew;
            return ((MTHSMServiceSoap)(this)).IPADCertRebindAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Decrypt31AndScoreMPResponse MTHSMServiceSoap.Decrypt31AndScoreMP(Decrypt31AndScoreMPRequest request) {
            return base.Channel.Decrypt31AndScoreMP(request);
        }
        
        public uint Decrypt31AndScoreMP(string lpstrKeyName, string lpstrRefMPKSN, string lpstrEncRefMPData, string lpstrTxnKSN, string lpstrTrack1In, string lpstrTrack2In, string lpstrTrack3In, string lpstrMagnePrintIn, ref string lpstrResultMsg, ref string lpstrTrack1Out, ref string lpstrTrack2Out, ref string lpstrTrack3Out, ref string lpstrMagnePrintOut, ref double dblMPScore) {
            Decrypt31AndScoreMPRequest inValue = new Decrypt31AndScoreMPRequest();
            inValue.Body = new Decrypt31AndScoreMPRequestBody();
            inValue.Body.lpstrKeyName = lpstrKeyName;
            inValue.Body.lpstrRefMPKSN = lpstrRefMPKSN;
            inValue.Body.lpstrEncRefMPData = lpstrEncRefMPData;
            inValue.Body.lpstrTxnKSN = lpstrTxnKSN;
            inValue.Body.lpstrTrack1In = lpstrTrack1In;
            inValue.Body.lpstrTrack2In = lpstrTrack2In;
            inValue.Body.lpstrTrack3In = lpstrTrack3In;
            inValue.Body.lpstrMagnePrintIn = lpstrMagnePrintIn;
            inValue.Body.lpstrResultMsg = lpstrResultMsg;
            inValue.Body.lpstrTrack1Out = lpstrTrack1Out;
            inValue.Body.lpstrTrack2Out = lpstrTrack2Out;
            inValue.Body.lpstrTrack3Out = lpstrTrack3Out;
            inValue.Body.lpstrMagnePrintOut = lpstrMagnePrintOut;
            inValue.Body.dblMPScore = dblMPScore;
            Decrypt31AndScoreMPResponse retVal = ((MTHSMServiceSoap)(this)).Decrypt31AndScoreMP(inValue);
            lpstrResultMsg = retVal.Body.lpstrResultMsg;
            lpstrTrack1Out = retVal.Body.lpstrTrack1Out;
            lpstrTrack2Out = retVal.Body.lpstrTrack2Out;
            lpstrTrack3Out = retVal.Body.lpstrTrack3Out;
            lpstrMagnePrintOut = retVal.Body.lpstrMagnePrintOut;
            dblMPScore = retVal.Body.dblMPScore;
            return retVal.Body.Decrypt31AndScoreMPResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Decrypt31AndScoreMPResponse> MTHSMServiceSoap.Decrypt31AndScoreMPAsync(Decrypt31AndScoreMPRequest request) {
            return base.Channel.Decrypt31AndScoreMPAsync(request);
        }
        
        public System.Threading.Tasks.Task<Decrypt31AndScoreMPResponse> Decrypt31AndScoreMPAsync(string lpstrKeyName, string lpstrRefMPKSN, string lpstrEncRefMPData, string lpstrTxnKSN, string lpstrTrack1In, string lpstrTrack2In, string lpstrTrack3In, string lpstrMagnePrintIn, string lpstrResultMsg, string lpstrTrack1Out, string lpstrTrack2Out, string lpstrTrack3Out, string lpstrMagnePrintOut, double dblMPScore) {
            Decrypt31AndScoreMPRequest inValue = new Decrypt31AndScoreMPRequest();
            inValue.Body = new Decrypt31AndScoreMPRequestBody();
            inValue.Body.lpstrKeyName = lpstrKeyName;
            inValue.Body.lpstrRefMPKSN = lpstrRefMPKSN;
            inValue.Body.lpstrEncRefMPData = lpstrEncRefMPData;
            inValue.Body.lpstrTxnKSN = lpstrTxnKSN;
            inValue.Body.lpstrTrack1In = lpstrTrack1In;
            inValue.Body.lpstrTrack2In = lpstrTrack2In;
            inValue.Body.lpstrTrack3In = lpstrTrack3In;
            inValue.Body.lpstrMagnePrintIn = lpstrMagnePrintIn;
            inValue.Body.lpstrResultMsg = lpstrResultMsg;
            inValue.Body.lpstrTrack1Out = lpstrTrack1Out;
            inValue.Body.lpstrTrack2Out = lpstrTrack2Out;
            inValue.Body.lpstrTrack3Out = lpstrTrack3Out;
            inValue.Body.lpstrMagnePrintOut = lpstrMagnePrintOut;
            inValue.Body.dblMPScore = dblMPScore;
            return ((MTHSMServiceSoap)(this)).Decrypt31AndScoreMPAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMagnePrintScoreResponse MTHSMServiceSoap.GetMagnePrintScore(GetMagnePrintScoreRequest request) {
            return base.Channel.GetMagnePrintScore(request);
        }
        
        public uint GetMagnePrintScore(string sRefMPdata, string sTransactionMPdata, string sTrack2In, ref double dblMPScore, ref string sResultMsg) {
            GetMagnePrintScoreRequest inValue = new GetMagnePrintScoreRequest();
            inValue.Body = new GetMagnePrintScoreRequestBody();
            inValue.Body.sRefMPdata = sRefMPdata;
            inValue.Body.sTransactionMPdata = sTransactionMPdata;
            inValue.Body.sTrack2In = sTrack2In;
            inValue.Body.dblMPScore = dblMPScore;
            inValue.Body.sResultMsg = sResultMsg;
            GetMagnePrintScoreResponse retVal = ((MTHSMServiceSoap)(this)).GetMagnePrintScore(inValue);
            dblMPScore = retVal.Body.dblMPScore;
            sResultMsg = retVal.Body.sResultMsg;
            return retVal.Body.GetMagnePrintScoreResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetMagnePrintScoreResponse> MTHSMServiceSoap.GetMagnePrintScoreAsync(GetMagnePrintScoreRequest request) {
            return base.Channel.GetMagnePrintScoreAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetMagnePrintScoreResponse> GetMagnePrintScoreAsync(string sRefMPdata, string sTransactionMPdata, string sTrack2In, double dblMPScore, string sResultMsg) {
            GetMagnePrintScoreRequest inValue = new GetMagnePrintScoreRequest();
            inValue.Body = new GetMagnePrintScoreRequestBody();
            inValue.Body.sRefMPdata = sRefMPdata;
            inValue.Body.sTransactionMPdata = sTransactionMPdata;
            inValue.Body.sTrack2In = sTrack2In;
            inValue.Body.dblMPScore = dblMPScore;
            inValue.Body.sResultMsg = sResultMsg;
            return ((MTHSMServiceSoap)(this)).GetMagnePrintScoreAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IPADDecryptCardDataResponse MTHSMServiceSoap.IPADDecryptCardData(IPADDecryptCardDataRequest request) {
            return base.Channel.IPADDecryptCardData(request);
        }
        
        public uint IPADDecryptCardData(int iDecryptionType, string lpstrKeyName, string lpstrKSN, string lpstrTrack1In, string lpstrTrack2In, string lpstrTrack3In, string lpstrMagnePrintIn, ref string lpstrResultMsg, ref string lpstrTrack1Out, ref string lpstrTrack2Out, ref string lpstrTrack3Out, ref string lpstrMagnePrintOut) {
            IPADDecryptCardDataRequest inValue = new IPADDecryptCardDataRequest();
            inValue.Body = new IPADDecryptCardDataRequestBody();
            inValue.Body.iDecryptionType = iDecryptionType;
            inValue.Body.lpstrKeyName = lpstrKeyName;
            inValue.Body.lpstrKSN = lpstrKSN;
            inValue.Body.lpstrTrack1In = lpstrTrack1In;
            inValue.Body.lpstrTrack2In = lpstrTrack2In;
            inValue.Body.lpstrTrack3In = lpstrTrack3In;
            inValue.Body.lpstrMagnePrintIn = lpstrMagnePrintIn;
            inValue.Body.lpstrResultMsg = lpstrResultMsg;
            inValue.Body.lpstrTrack1Out = lpstrTrack1Out;
            inValue.Body.lpstrTrack2Out = lpstrTrack2Out;
            inValue.Body.lpstrTrack3Out = lpstrTrack3Out;
            inValue.Body.lpstrMagnePrintOut = lpstrMagnePrintOut;
            IPADDecryptCardDataResponse retVal = ((MTHSMServiceSoap)(this)).IPADDecryptCardData(inValue);
            lpstrResultMsg = retVal.Body.lpstrResultMsg;
            lpstrTrack1Out = retVal.Body.lpstrTrack1Out;
            lpstrTrack2Out = retVal.Body.lpstrTrack2Out;
            lpstrTrack3Out = retVal.Body.lpstrTrack3Out;
            lpstrMagnePrintOut = retVal.Body.lpstrMagnePrintOut;
            return retVal.Body.IPADDecryptCardDataResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IPADDecryptCardDataResponse> MTHSMServiceSoap.IPADDecryptCardDataAsync(IPADDecryptCardDataRequest request) {
            return base.Channel.IPADDecryptCardDataAsync(request);
        }
        
        public System.Threading.Tasks.Task<IPADDecryptCardDataResponse> IPADDecryptCardDataAsync(int iDecryptionType, string lpstrKeyName, string lpstrKSN, string lpstrTrack1In, string lpstrTrack2In, string lpstrTrack3In, string lpstrMagnePrintIn, string lpstrResultMsg, string lpstrTrack1Out, string lpstrTrack2Out, string lpstrTrack3Out, string lpstrMagnePrintOut) {
            IPADDecryptCardDataRequest inValue = new IPADDecryptCardDataRequest();
            inValue.Body = new IPADDecryptCardDataRequestBody();
            inValue.Body.iDecryptionType = iDecryptionType;
            inValue.Body.lpstrKeyName = lpstrKeyName;
            inValue.Body.lpstrKSN = lpstrKSN;
            inValue.Body.lpstrTrack1In = lpstrTrack1In;
            inValue.Body.lpstrTrack2In = lpstrTrack2In;
            inValue.Body.lpstrTrack3In = lpstrTrack3In;
            inValue.Body.lpstrMagnePrintIn = lpstrMagnePrintIn;
            inValue.Body.lpstrResultMsg = lpstrResultMsg;
            inValue.Body.lpstrTrack1Out = lpstrTrack1Out;
            inValue.Body.lpstrTrack2Out = lpstrTrack2Out;
            inValue.Body.lpstrTrack3Out = lpstrTrack3Out;
            inValue.Body.lpstrMagnePrintOut = lpstrMagnePrintOut;
            return ((MTHSMServiceSoap)(this)).IPADDecryptCardDataAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SignTKpFromKeyNameResponse MTHSMServiceSoap.SignTKpFromKeyName(SignTKpFromKeyNameRequest request) {
            return base.Channel.SignTKpFromKeyName(request);
        }
        
        public uint SignTKpFromKeyName(string sTokenFwSlashKeyName, string sMsg2BeSigned, ref string sSignedMsg, ref string sResultMsg) {
            SignTKpFromKeyNameRequest inValue = new SignTKpFromKeyNameRequest();
            inValue.Body = new SignTKpFromKeyNameRequestBody();
            inValue.Body.sTokenFwSlashKeyName = sTokenFwSlashKeyName;
            inValue.Body.sMsg2BeSigned = sMsg2BeSigned;
            inValue.Body.sSignedMsg = sSignedMsg;
            inValue.Body.sResultMsg = sResultMsg;
            SignTKpFromKeyNameResponse retVal = ((MTHSMServiceSoap)(this)).SignTKpFromKeyName(inValue);
            sSignedMsg = retVal.Body.sSignedMsg;
            sResultMsg = retVal.Body.sResultMsg;
            return retVal.Body.SignTKpFromKeyNameResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SignTKpFromKeyNameResponse> MTHSMServiceSoap.SignTKpFromKeyNameAsync(SignTKpFromKeyNameRequest request) {
            return base.Channel.SignTKpFromKeyNameAsync(request);
        }
        
        public System.Threading.Tasks.Task<SignTKpFromKeyNameResponse> SignTKpFromKeyNameAsync(string sTokenFwSlashKeyName, string sMsg2BeSigned, string sSignedMsg, string sResultMsg) {
            SignTKpFromKeyNameRequest inValue = new SignTKpFromKeyNameRequest();
            inValue.Body = new SignTKpFromKeyNameRequestBody();
            inValue.Body.sTokenFwSlashKeyName = sTokenFwSlashKeyName;
            inValue.Body.sMsg2BeSigned = sMsg2BeSigned;
            inValue.Body.sSignedMsg = sSignedMsg;
            inValue.Body.sResultMsg = sResultMsg;
            return ((MTHSMServiceSoap)(this)).SignTKpFromKeyNameAsync(inValue);
        }
    }
}
