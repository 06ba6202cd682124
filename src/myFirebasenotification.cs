/*
 * Subscribes to Firebase Messaging token and message events at start, then logs the registration
 * token and the sender of each message.
 */
using UnityEngine;
using UnityEngine.UI;
using Firebase.Messaging;

public class myFirebasenotification : MonoBehaviour
{
    public void Start()
    {
        Debug.Log("Unity Firebase App started");
        FirebaseMessaging.TokenReceived += OnTokenReceived;
        FirebaseMessaging.MessageReceived += OnMessageReceived;
    }

    public void OnTokenReceived(object sender, TokenReceivedEventArgs token)
    {
        // The token identifies this app installation for push message delivery.
        Debug.Log("Received Registration Token: " + token.Token);
    }

    public void OnMessageReceived(object sender, MessageReceivedEventArgs e)
    {
        Debug.Log("Received a new message from: " + e.Message.From);
    }
}
