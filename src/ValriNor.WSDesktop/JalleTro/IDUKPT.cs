namespace ValriNor.WSDesktop.JalleTro {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="IDUKPT")]
    public interface IDUKPT {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDUKPT/DeriveMACRequestKey", ReplyAction="http://tempuri.org/IDUKPT/DeriveMACRequestKeyResponse")]
        System.Threading.Tasks.Task<string> DeriveMACRequestKeyAsync(string bdk, string ksn);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDUKPT/DeriveMACResponseKey", ReplyAction="http://tempuri.org/IDUKPT/DeriveMACResponseKeyResponse")]
        System.Threading.Tasks.Task<string> DeriveMACResponseKeyAsync(string bdk, string ksn);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDUKPT/DerivePINKey", ReplyAction="http://tempuri.org/IDUKPT/DerivePINKeyResponse")]
        System.Threading.Tasks.Task<string> DerivePINKeyAsync(string bdk, string ksn);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDUKPT/DeriveDataKey", ReplyAction="http://tempuri.org/IDUKPT/DeriveDataKeyResponse")]
        System.Threading.Tasks.Task<string> DeriveDataKeyAsync(string bdk, string ksn);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDUKPT/CBCMAC", ReplyAction="http://tempuri.org/IDUKPT/CBCMACResponse")]
        System.Threading.Tasks.Task<byte[]> CBCMACAsync(string key, byte[] input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDUKPT/CBCMAC_S", ReplyAction="http://tempuri.org/IDUKPT/CBCMAC_SResponse")]
        System.Threading.Tasks.Task<string> CBCMAC_SAsync(string key, string input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDUKPT/TDES_CBC", ReplyAction="http://tempuri.org/IDUKPT/TDES_CBCResponse")]
        System.Threading.Tasks.Task<byte[]> TDES_CBCAsync(string key, byte[] input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDUKPT/TDES_NCBC", ReplyAction="http://tempuri.org/IDUKPT/TDES_NCBCResponse")]
        System.Threading.Tasks.Task<byte[]> TDES_NCBCAsync(string key, byte[] input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDUKPT/TDES_CBC_S", ReplyAction="http://tempuri.org/IDUKPT/TDES_CBC_SResponse")]
        System.Threading.Tasks.Task<string> TDES_CBC_SAsync(string key, string input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDUKPT/TDES_NCBC_S", ReplyAction="http://tempuri.org/IDUKPT/TDES_NCBC_SResponse")]
        System.Threading.Tasks.Task<string> TDES_NCBC_SAsync(string key, string input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDUKPT/CMAC_DeriveAMKSessionKey", ReplyAction="http://tempuri.org/IDUKPT/CMAC_DeriveAMKSessionKeyResponse")]
        System.Threading.Tasks.Task<string> CMAC_DeriveAMKSessionKeyAsync(string Amk);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDUKPT/CMAC_DeriveMACKey", ReplyAction="http://tempuri.org/IDUKPT/CMAC_DeriveMACKeyResponse")]
        System.Threading.Tasks.Task<string> CMAC_DeriveMACKeyAsync(string SessionKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDUKPT/CMAC_DeriveAMKMACKey", ReplyAction="http://tempuri.org/IDUKPT/CMAC_DeriveAMKMACKeyResponse")]
        System.Threading.Tasks.Task<string> CMAC_DeriveAMKMACKeyAsync(string Amk);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDUKPT/CMAC_Generate", ReplyAction="http://tempuri.org/IDUKPT/CMAC_GenerateResponse")]
        System.Threading.Tasks.Task<string> CMAC_GenerateAsync(string key, string hexData);
    }
}
