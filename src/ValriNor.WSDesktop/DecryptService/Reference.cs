/*
 * Declares the SOAP data contracts and the service contract that a client uses to call a remote
 * decrypt service over basic HTTP. Each request carries an Authentication block together with a
 * key serial number, a billing label and a transaction ID, and the service answers with a MAC,
 * decrypted card tracks or decrypted data. DecryptClient implements IDecrypt by handing each call
 * to the WCF channel that ClientBase builds, so every operation is one awaitable round trip.
 * DemoRequestPIN uses only DecryptDataAsync, with KeyVariantEnum.Pin, to recover a PIN block.
 */
namespace ValriNor.WSDesktop.DecryptService
{
    using System.Runtime.Serialization;
    using System.Threading.Tasks;

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class Authentication
    {
        /// <summary>
        /// Every request of this service carries these three credentials. A DataMember with no Name
        /// is serialized under its property name, so renaming a property changes the wire format.
        /// </summary>
        [DataMember] public string CustomerCode { get; set; }
        [DataMember] public string Password { get; set; }
        [DataMember] public string Username { get; set; }
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public enum KeyDerivationEnum
    {
        [EnumMember] Fixed,
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public enum KeyVariantEnum
    {
        /// <summary>
        /// Pin is the only key variant and is what DemoRequestPIN sends for the encrypted PIN
        /// block; KeyDerivationEnum likewise offers only Fixed.
        /// </summary>
        [EnumMember] Pin,
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class GenerateMacRequest
    {
        [DataMember] public Authentication Authentication { get; set; }
        [DataMember] public string KSN { get; set; }
        [DataMember] public string BillingLabel { get; set; }
        [DataMember] public string CustomerTransactionID { get; set; }
        [DataMember] public KeyDerivationEnum KeyDerivationType { get; set; }
        [DataMember] public string DataToMAC { get; set; }
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class GenerateMACResponse
    {
        [DataMember] public string MACedString { get; set; }
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class EncryptedCardSwipe
    {
        [DataMember] public string DeviceSN { get; set; }
        [DataMember] public string KSN { get; set; }
        [DataMember] public string Track1 { get; set; }
        [DataMember] public string Track2 { get; set; }
        [DataMember] public string Track3 { get; set; }
        [DataMember] public string MagnePrint { get; set; }
        [DataMember] public string MagnePrintStatus { get; set; }
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class DecryptCardSwipeRequest
    {
        [DataMember] public Authentication Authentication { get; set; }
        [DataMember] public EncryptedCardSwipe EncryptedCardSwipe { get; set; }
        [DataMember] public string BillingLabel { get; set; }
        [DataMember] public string CustomerTransactionID { get; set; }
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class DecryptedCardSwipe
    {
        [DataMember] public string Track1 { get; set; }
        [DataMember] public string Track2 { get; set; }
        [DataMember] public string Track3 { get; set; }
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class DecryptCardSwipeResponse
    {
        [DataMember] public DecryptedCardSwipe DecryptedCardSwipe { get; set; }
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class DecryptRequest
    {
        [DataMember] public Authentication Authentication { get; set; }
        /// <summary>
        /// DemoRequestPIN fills KSN and EncryptedData straight from the strings that the device's
        /// getPINKSN and getEPB return.
        /// </summary>
        [DataMember] public string KSN { get; set; }
        [DataMember] public string BillingLabel { get; set; }
        [DataMember] public string CustomerTransactionID { get; set; }
        [DataMember] public KeyVariantEnum KeyType { get; set; }
        [DataMember] public string EncryptedData { get; set; }
    }

    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class DecryptResponse
    {
        /// <summary>
        /// DemoRequestPIN parses this as hex: the first digit is the ISO format and the second the
        /// PIN length, and the whole string must fit in 64 bits for its XOR.
        /// </summary>
        [DataMember] public string DecryptedData { get; set; }
    }

    /// <summary>
    /// ConfigurationName is the key that a configuration file would use for this contract;
    /// DecryptClient's parameterless constructor instead builds its binding and address in code.
    /// </summary>
    [System.ServiceModel.ServiceContract(ConfigurationName = "DecryptService.IDecrypt")]
    public interface IDecrypt
    {
        /// <summary>
        /// Each operation returns a Task, so WCF runs it as an asynchronous request and reply.
        /// Action and ReplyAction must match the SOAP actions the service declares, or the service
        /// cannot dispatch the call.
        /// </summary>
        [System.ServiceModel.OperationContract(Action = "http://tempuri.org/IDecrypt/GenerateMac", ReplyAction = "http://tempuri.org/IDecrypt/GenerateMacResponse")]
        Task<GenerateMACResponse> GenerateMacAsync(GenerateMacRequest request);

        [System.ServiceModel.OperationContract(Action = "http://tempuri.org/IDecrypt/DecryptCardSwipe", ReplyAction = "http://tempuri.org/IDecrypt/DecryptCardSwipeResponse")]
        Task<DecryptCardSwipeResponse> DecryptCardSwipeAsync(DecryptCardSwipeRequest request);

        [System.ServiceModel.OperationContract(Action = "http://tempuri.org/IDecrypt/DecryptData", ReplyAction = "http://tempuri.org/IDecrypt/DecryptDataResponse")]
        Task<DecryptResponse> DecryptDataAsync(DecryptRequest request);
    }

    /// <summary>
    /// Client of the decrypt service; its default endpoint is on this machine.
    /// </summary>
    public partial class DecryptClient : System.ServiceModel.ClientBase<IDecrypt>, IDecrypt
    {
        /// <summary>
        /// MaxReceivedMessageSize is raised to int.MaxValue so that replies larger than
        /// BasicHttpBinding's default limit of 64 KB are not refused.
        /// </summary>
        public DecryptClient()
            : base(new System.ServiceModel.BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, new System.ServiceModel.EndpointAddress("http://localhost/DecryptService/Decrypt.svc"))
        {
        }

        public Task<GenerateMACResponse> GenerateMacAsync(GenerateMacRequest request)
        {
            // ClientBase supplies Channel and opens it on first use. Each method only forwards the
            // request, so faults and communication errors surface from the awaited Task.
            return Channel.GenerateMacAsync(request);
        }

        public Task<DecryptCardSwipeResponse> DecryptCardSwipeAsync(DecryptCardSwipeRequest request)
        {
            return Channel.DecryptCardSwipeAsync(request);
        }

        public Task<DecryptResponse> DecryptDataAsync(DecryptRequest request)
        {
            return Channel.DecryptDataAsync(request);
        }
    }
}
