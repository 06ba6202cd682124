// Stand-in for Firebase Analytics and Cloud Messaging. It reaches no service: the screen asked for is
// printed and kept, and the host hands over what the messaging service would.
using System;
using UnityEngine;

namespace Firebase.Analytics
{
    public static class FirebaseAnalytics
    {
        public static string screenName;

        public static void SetCurrentScreen(string screenName, string screenClass)
        {
            FirebaseAnalytics.screenName = screenName;
            Debug.Log("Analytics: screen " + screenName);
        }
    }
}

namespace Firebase.Messaging
{
    public class FirebaseMessage
    {
        public string From { get; set; }
    }

    public class TokenReceivedEventArgs : EventArgs
    {
        public string Token { get; set; }
    }

    public class MessageReceivedEventArgs : EventArgs
    {
        public FirebaseMessage Message { get; set; }
    }

    public static class FirebaseMessaging
    {
        public static event EventHandler<TokenReceivedEventArgs> TokenReceived;
        public static event EventHandler<MessageReceivedEventArgs> MessageReceived;

        // The host's part: the messaging service hands a token, then a message.
        public static void HandToken(string token) =>
            TokenReceived?.Invoke(null, new TokenReceivedEventArgs { Token = token });

        public static void HandMessage(string from) =>
            MessageReceived?.Invoke(null, new MessageReceivedEventArgs { Message = new FirebaseMessage { From = from } });
    }
}
