/*
 * A WCF client for a DUKPT service reached over basic HTTP, by default at a local address. Its
 * async methods pass their arguments unchanged to the channel and return the service's task, whose
 * string results are the values the service returns.
 */
namespace ValriNor.WSDesktop.JalleTro
{
    using System.Threading.Tasks;

    /// <summary>
    /// Client of the DUKPT service; its default endpoint is on this machine.
    /// </summary>
    public partial class DUKPTClient : System.ServiceModel.ClientBase<IDUKPT>
    {
        /// <summary>
        /// Has a single value. Its name is used only as the endpoint's name.
        /// </summary>
        public enum EndpointConfiguration
        {
            BasicHttpBinding_IDUKPT,
        }

        public DUKPTClient(EndpointConfiguration endpointConfiguration)
            : this(endpointConfiguration, new System.ServiceModel.EndpointAddress("http://localhost/DUKPT/DUKPT.svc"))
        {
        }

        /// <summary>
        /// Builds a BasicHttpBinding whose MaxReceivedMessageSize is int.MaxValue, raising the
        /// binding's 65536-byte default so large replies are not rejected. The enum value then
        /// names the endpoint.
        /// </summary>
        public DUKPTClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress)
            : base(new System.ServiceModel.BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, remoteAddress)
        {
            Endpoint.Name = endpointConfiguration.ToString();
        }

        /// <summary>
        /// Every call awaits the service over the network, so failures surface when the returned
        /// task is awaited.
        /// </summary>
        public Task<string> DeriveMACRequestKeyAsync(string bdk, string ksn)
        {
            return Channel.DeriveMACRequestKeyAsync(bdk, ksn);
        }

        public Task<string> CBCMAC_SAsync(string key, string input)
        {
            return Channel.CBCMAC_SAsync(key, input);
        }

        public Task<byte[]> TDES_NCBCAsync(string key, byte[] input)
        {
            return Channel.TDES_NCBCAsync(key, input);
        }

        public Task<string> TDES_CBC_SAsync(string key, string input)
        {
            return Channel.TDES_CBC_SAsync(key, input);
        }

        public Task<string> CMAC_DeriveMACKeyAsync(string SessionKey)
        {
            return Channel.CMAC_DeriveMACKeyAsync(SessionKey);
        }

        public Task<string> CMAC_GenerateAsync(string key, string hexData)
        {
            return Channel.CMAC_GenerateAsync(key, hexData);
        }
    }
}
