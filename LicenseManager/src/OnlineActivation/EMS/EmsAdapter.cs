using System;
using System.Collections.Generic;
using EMSClient.ClientImplementation;

namespace OnlineActivation.EMS
{
    /// <summary>
    /// Reaches the online activation service through the client that the factory makes.
    /// </summary>
    public class EmsAdapter : IDisposable
    {
        private readonly Client _client;

        public EmsAdapter(ClientFactory clientFactory)
        {
            _client = clientFactory.CreateClient();
        }

        /// <summary>
        /// Sends the activation key and the server's computer code, and gives back the licence
        /// strings that the service returns.
        /// </summary>
        public IList<string> Activate(string activationKey, string computerCode)
        {
            return _client.Activate(activationKey, computerCode);
        }

        public void Dispose()
        {
            _client.Dispose();
        }
    }
}
