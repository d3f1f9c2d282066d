// STAND-IN: the client of the online activation service, which cannot be had here. Like the stand-in
// of a licence server it grants nothing: its client refuses every activation.
using System;
using System.Collections.Generic;

namespace EMSClient.ClientImplementation
{
    public class ClientFactory
    {
        public Client CreateClient()
        {
            return new Client();
        }
    }

    public class Client : IDisposable
    {
        /// <summary>
        /// Would give the licence strings that the service issues for the key and computer code.
        /// </summary>
        public IList<string> Activate(string activationKey, string computerCode)
        {
            throw new InvalidOperationException(
                $"The online activation service refused the activation key '{activationKey}'.");
        }

        public void Dispose()
        {
        }
    }
}
