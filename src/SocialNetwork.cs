/*
 * Holds button handlers that open external web and store pages. It also shares a fixed subject and
 * a store link as plain text through Android's send intent.
 */
using System;
using UnityEngine;

public class SocialNetwork : MonoBehaviour
{
    /// <summary>
    /// These two strings become the subject and text extras of the share intent built in btn_Share.
    /// </summary>
    private string subject = "Best Fighting Game";
    private string body = "https://play.google.com/store/apps/details?id=com.example.game";

    void Start()
    {

    }

    void Update()
    {

    }


    public void btn_facebook()
    {
        Application.OpenURL("https://www.facebook.com/pages/Example-Team/1000000000000000");
    }
    public void btn_google()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }

    /// <summary>
    /// Builds an ACTION_SEND intent of type text/plain and starts it from Unity's current activity.
    /// If any Java call throws, for example when not running on Android, the exception is swallowed
    /// and nothing is shared.
    /// </summary>
    public void btn_Share()
    {
        try
        {
            AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
            AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
            intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
            intentObject.Call<AndroidJavaObject>("setType", "text/plain");
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
            AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
            currentActivity.Call("startActivity", intentObject);
        }
        catch (Exception) { }
    }
}
