// Stand-in for the Google Analytics plug-in's GoogleAnalyticsV4 component: each call is printed and nothing is
// sent anywhere.
using UnityEngine;

public class GoogleAnalyticsV4 : MonoBehaviour
{
    public void LogScreen(string title)
    {
        Debug.Log("[analytics] screen " + title);
    }

    public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value)
    {
        Debug.Log("[analytics] event " + eventCategory + " / " + eventAction + " / " + eventLabel + " / " + value);
    }
}
