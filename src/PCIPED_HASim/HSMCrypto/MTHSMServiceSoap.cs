namespace PCIPED_HASim.HSMCrypto
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://mthsmws.telsalio.com/", ConfigurationName = "HSMCrypto.MTHSMServiceSoap")]
    public interface MTHSMServiceSoap
    {
        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/GenRandomPassword", ReplyAction = "*")]
        GenRandomPasswordResponse GenRandomPassword(GenRandomPasswordRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/GenRandomPassword", ReplyAction = "*")]
        System.Threading.Tasks.Task<GenRandomPasswordResponse> GenRandomPasswordAsync(GenRandomPasswordRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/DecryptUsingDataKeyVariant", ReplyAction = "*")]
        DecryptUsingDataKeyVariantResponse DecryptUsingDataKeyVariant(DecryptUsingDataKeyVariantRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/DecryptUsingDataKeyVariant", ReplyAction = "*")]
        System.Threading.Tasks.Task<DecryptUsingDataKeyVariantResponse> DecryptUsingDataKeyVariantAsync(DecryptUsingDataKeyVariantRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/EncryptUsingDataKeyVariant", ReplyAction = "*")]
        EncryptUsingDataKeyVariantResponse EncryptUsingDataKeyVariant(EncryptUsingDataKeyVariantRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/EncryptUsingDataKeyVariant", ReplyAction = "*")]
        System.Threading.Tasks.Task<EncryptUsingDataKeyVariantResponse> EncryptUsingDataKeyVariantAsync(EncryptUsingDataKeyVariantRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/DUKPTDecrypt", ReplyAction = "*")]
        DUKPTDecryptResponse DUKPTDecrypt(DUKPTDecryptRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/DUKPTDecrypt", ReplyAction = "*")]
        System.Threading.Tasks.Task<DUKPTDecryptResponse> DUKPTDecryptAsync(DUKPTDecryptRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/CalculateCBCMAC", ReplyAction = "*")]
        CalculateCBCMACResponse CalculateCBCMAC(CalculateCBCMACRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/CalculateCBCMAC", ReplyAction = "*")]
        System.Threading.Tasks.Task<CalculateCBCMACResponse> CalculateCBCMACAsync(CalculateCBCMACRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/IPADCalculateCBCMAC", ReplyAction = "*")]
        IPADCalculateCBCMACResponse IPADCalculateCBCMAC(IPADCalculateCBCMACRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/IPADCalculateCBCMAC", ReplyAction = "*")]
        System.Threading.Tasks.Task<IPADCalculateCBCMACResponse> IPADCalculateCBCMACAsync(IPADCalculateCBCMACRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/Decrypt31", ReplyAction = "*")]
        Decrypt31Response Decrypt31(Decrypt31Request request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/Decrypt31", ReplyAction = "*")]
        System.Threading.Tasks.Task<Decrypt31Response> Decrypt31Async(Decrypt31Request request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/V2MagnesafeDecrypt", ReplyAction = "*")]
        V2MagnesafeDecryptResponse V2MagnesafeDecrypt(V2MagnesafeDecryptRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/V2MagnesafeDecrypt", ReplyAction = "*")]
        System.Threading.Tasks.Task<V2MagnesafeDecryptResponse> V2MagnesafeDecryptAsync(V2MagnesafeDecryptRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/Activation", ReplyAction = "*")]
        ActivationResponse Activation(ActivationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/Activation", ReplyAction = "*")]
        System.Threading.Tasks.Task<ActivationResponse> ActivationAsync(ActivationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/MACRdrMsg", ReplyAction = "*")]
        MACRdrMsgResponse MACRdrMsg(MACRdrMsgRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/MACRdrMsg", ReplyAction = "*")]
        System.Threading.Tasks.Task<MACRdrMsgResponse> MACRdrMsgAsync(MACRdrMsgRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/V5UpdateMSCK", ReplyAction = "*")]
        V5UpdateMSCKResponse V5UpdateMSCK(V5UpdateMSCKRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/V5UpdateMSCK", ReplyAction = "*")]
        System.Threading.Tasks.Task<V5UpdateMSCKResponse> V5UpdateMSCKAsync(V5UpdateMSCKRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/V5UpdateDukpt", ReplyAction = "*")]
        V5UpdateDukptResponse V5UpdateDukpt(V5UpdateDukptRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/V5UpdateDukpt", ReplyAction = "*")]
        System.Threading.Tasks.Task<V5UpdateDukptResponse> V5UpdateDukptAsync(V5UpdateDukptRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/V5UpdateUserKey", ReplyAction = "*")]
        V5UpdateUserKeyResponse V5UpdateUserKey(V5UpdateUserKeyRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/V5UpdateUserKey", ReplyAction = "*")]
        System.Threading.Tasks.Task<V5UpdateUserKeyResponse> V5UpdateUserKeyAsync(V5UpdateUserKeyRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/V5UpdateDukptFromEncIPEK", ReplyAction = "*")]
        V5UpdateDukptFromEncIPEKResponse V5UpdateDukptFromEncIPEK(V5UpdateDukptFromEncIPEKRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/V5UpdateDukptFromEncIPEK", ReplyAction = "*")]
        System.Threading.Tasks.Task<V5UpdateDukptFromEncIPEKResponse> V5UpdateDukptFromEncIPEKAsync(V5UpdateDukptFromEncIPEKRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/V5WrapIPEK", ReplyAction = "*")]
        V5WrapIPEKResponse V5WrapIPEK(V5WrapIPEKRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/V5WrapIPEK", ReplyAction = "*")]
        System.Threading.Tasks.Task<V5WrapIPEKResponse> V5WrapIPEKAsync(V5WrapIPEKRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/V5MACKeyLoad", ReplyAction = "*")]
        V5MACKeyLoadResponse V5MACKeyLoad(V5MACKeyLoadRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/V5MACKeyLoad", ReplyAction = "*")]
        System.Threading.Tasks.Task<V5MACKeyLoadResponse> V5MACKeyLoadAsync(V5MACKeyLoadRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/V5EncryptPAN", ReplyAction = "*")]
        V5EncryptPANResponse V5EncryptPAN(V5EncryptPANRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/V5EncryptPAN", ReplyAction = "*")]
        System.Threading.Tasks.Task<V5EncryptPANResponse> V5EncryptPANAsync(V5EncryptPANRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/V5DecryptEPAN", ReplyAction = "*")]
        V5DecryptEPANResponse V5DecryptEPAN(V5DecryptEPANRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/V5DecryptEPAN", ReplyAction = "*")]
        System.Threading.Tasks.Task<V5DecryptEPANResponse> V5DecryptEPANAsync(V5DecryptEPANRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/Decrypt31Ex", ReplyAction = "*")]
        Decrypt31ExResponse Decrypt31Ex(Decrypt31ExRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/Decrypt31Ex", ReplyAction = "*")]
        System.Threading.Tasks.Task<Decrypt31ExResponse> Decrypt31ExAsync(Decrypt31ExRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/V5GetMSCKAutoGenCmd", ReplyAction = "*")]
        V5GetMSCKAutoGenCmdResponse V5GetMSCKAutoGenCmd(V5GetMSCKAutoGenCmdRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/V5GetMSCKAutoGenCmd", ReplyAction = "*")]
        System.Threading.Tasks.Task<V5GetMSCKAutoGenCmdResponse> V5GetMSCKAutoGenCmdAsync(V5GetMSCKAutoGenCmdRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/V5UpdateAutoGenMSCK", ReplyAction = "*")]
        V5UpdateAutoGenMSCKResponse V5UpdateAutoGenMSCK(V5UpdateAutoGenMSCKRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/V5UpdateAutoGenMSCK", ReplyAction = "*")]
        System.Threading.Tasks.Task<V5UpdateAutoGenMSCKResponse> V5UpdateAutoGenMSCKAsync(V5UpdateAutoGenMSCKRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/V5UpdateMSCKandDUKPT", ReplyAction = "*")]
        V5UpdateMSCKandDUKPTResponse V5UpdateMSCKandDUKPT(V5UpdateMSCKandDUKPTRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/V5UpdateMSCKandDUKPT", ReplyAction = "*")]
        System.Threading.Tasks.Task<V5UpdateMSCKandDUKPTResponse> V5UpdateMSCKandDUKPTAsync(V5UpdateMSCKandDUKPTRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/CheckHealth", ReplyAction = "*")]
        CheckHealthResponse CheckHealth(CheckHealthRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/CheckHealth", ReplyAction = "*")]
        System.Threading.Tasks.Task<CheckHealthResponse> CheckHealthAsync(CheckHealthRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/IPADUpdateKey", ReplyAction = "*")]
        IPADUpdateKeyResponse IPADUpdateKey(IPADUpdateKeyRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/IPADUpdateKey", ReplyAction = "*")]
        System.Threading.Tasks.Task<IPADUpdateKeyResponse> IPADUpdateKeyAsync(IPADUpdateKeyRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/IPADUpdateKeyEx", ReplyAction = "*")]
        IPADUpdateKeyExResponse IPADUpdateKeyEx(IPADUpdateKeyExRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/IPADUpdateKeyEx", ReplyAction = "*")]
        System.Threading.Tasks.Task<IPADUpdateKeyExResponse> IPADUpdateKeyExAsync(IPADUpdateKeyExRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/IPADUpdateAuthKey", ReplyAction = "*")]
        IPADUpdateAuthKeyResponse IPADUpdateAuthKey(IPADUpdateAuthKeyRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/IPADUpdateAuthKey", ReplyAction = "*")]
        System.Threading.Tasks.Task<IPADUpdateAuthKeyResponse> IPADUpdateAuthKeyAsync(IPADUpdateAuthKeyRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/IPADUpdateAuthKeyEx", ReplyAction = "*")]
        IPADUpdateAuthKeyExResponse IPADUpdateAuthKeyEx(IPADUpdateAuthKeyExRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/IPADUpdateAuthKeyEx", ReplyAction = "*")]
        System.Threading.Tasks.Task<IPADUpdateAuthKeyExResponse> IPADUpdateAuthKeyExAsync(IPADUpdateAuthKeyExRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/IPADUpdateFixedKey", ReplyAction = "*")]
        IPADUpdateFixedKeyResponse IPADUpdateFixedKey(IPADUpdateFixedKeyRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/IPADUpdateFixedKey", ReplyAction = "*")]
        System.Threading.Tasks.Task<IPADUpdateFixedKeyResponse> IPADUpdateFixedKeyAsync(IPADUpdateFixedKeyRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/IPADUpdateSecretKey", ReplyAction = "*")]
        IPADUpdateSecretKeyResponse IPADUpdateSecretKey(IPADUpdateSecretKeyRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/IPADUpdateSecretKey", ReplyAction = "*")]
        System.Threading.Tasks.Task<IPADUpdateSecretKeyResponse> IPADUpdateSecretKeyAsync(IPADUpdateSecretKeyRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/IPADPKIAuth", ReplyAction = "*")]
        IPADPKIAuthResponse IPADPKIAuth(IPADPKIAuthRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/IPADPKIAuth", ReplyAction = "*")]
        System.Threading.Tasks.Task<IPADPKIAuthResponse> IPADPKIAuthAsync(IPADPKIAuthRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/IPADUseAuthKey", ReplyAction = "*")]
        IPADUseAuthKeyResponse IPADUseAuthKey(IPADUseAuthKeyRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/IPADUseAuthKey", ReplyAction = "*")]
        System.Threading.Tasks.Task<IPADUseAuthKeyResponse> IPADUseAuthKeyAsync(IPADUseAuthKeyRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/IPADSignConfig", ReplyAction = "*")]
        IPADSignConfigResponse IPADSignConfig(IPADSignConfigRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/IPADSignConfig", ReplyAction = "*")]
        System.Threading.Tasks.Task<IPADSignConfigResponse> IPADSignConfigAsync(IPADSignConfigRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/IPADMfgUnbind", ReplyAction = "*")]
        IPADMfgUnbindResponse IPADMfgUnbind(IPADMfgUnbindRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/IPADMfgUnbind", ReplyAction = "*")]
        System.Threading.Tasks.Task<IPADMfgUnbindResponse> IPADMfgUnbindAsync(IPADMfgUnbindRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/IPADMfgRebind", ReplyAction = "*")]
        IPADMfgRebindResponse IPADMfgRebind(IPADMfgRebindRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/IPADMfgRebind", ReplyAction = "*")]
        System.Threading.Tasks.Task<IPADMfgRebindResponse> IPADMfgRebindAsync(IPADMfgRebindRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/IPADCertUnbind", ReplyAction = "*")]
        IPADCertUnbindResponse IPADCertUnbind(IPADCertUnbindRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/IPADCertUnbind", ReplyAction = "*")]
        System.Threading.Tasks.Task<IPADCertUnbindResponse> IPADCertUnbindAsync(IPADCertUnbindRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/IPADCertRebind", ReplyAction = "*")]
        IPADCertRebindResponse IPADCertRebind(IPADCertRebindRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/IPADCertRebind", ReplyAction = "*")]
        System.Threading.Tasks.Task<IPADCertRebindResponse> IPADCertRebindAsync(IPADCertRebindRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/Decrypt31AndScoreMP", ReplyAction = "*")]
        Decrypt31AndScoreMPResponse Decrypt31AndScoreMP(Decrypt31AndScoreMPRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/Decrypt31AndScoreMP", ReplyAction = "*")]
        System.Threading.Tasks.Task<Decrypt31AndScoreMPResponse> Decrypt31AndScoreMPAsync(Decrypt31AndScoreMPRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/GetMagnePrintScore", ReplyAction = "*")]
        GetMagnePrintScoreResponse GetMagnePrintScore(GetMagnePrintScoreRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/GetMagnePrintScore", ReplyAction = "*")]
        System.Threading.Tasks.Task<GetMagnePrintScoreResponse> GetMagnePrintScoreAsync(GetMagnePrintScoreRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/IPADDecryptCardData", ReplyAction = "*")]
        IPADDecryptCardDataResponse IPADDecryptCardData(IPADDecryptCardDataRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/IPADDecryptCardData", ReplyAction = "*")]
        System.Threading.Tasks.Task<IPADDecryptCardDataResponse> IPADDecryptCardDataAsync(IPADDecryptCardDataRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/SignTKpFromKeyName", ReplyAction = "*")]
        SignTKpFromKeyNameResponse SignTKpFromKeyName(SignTKpFromKeyNameRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://mthsmws.telsalio.com/SignTKpFromKeyName", ReplyAction = "*")]
        System.Threading.Tasks.Task<SignTKpFromKeyNameResponse> SignTKpFromKeyNameAsync(SignTKpFromKeyNameRequest request);
    }
}
