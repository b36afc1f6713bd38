/*
 * Sends an anonymous login request with the given username over the master connection, storing
 * both callbacks in inherited fields and replacing any pair stored before.
 */
using System;
using UnityEngine.Networking;
using MasterServerKit;

namespace ralretix
{
    public class MyAuthClientAddon: AuthenticationClientAddon
    {
        public void Login(string userName, Action onSuccess, Action<LoginError> onError)
        {
            onPlayerLoginSuccess = onSuccess;
            onPlayerLoginError = onError;
            RequestPlayerLoginMessage msg = new RequestPlayerLoginMessage();
            msg.isAnonymous = true;
            msg.username = userName;
            networkClient.client.Send(AuthenticationNetworkProtocol.RequestPlayerLogin, msg);
        }
    }
}
