// Stand-in for the analytics plug-in (GoogleAnalyticsV3): no hits are sent, each is printed.
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour {

	public static GoogleAnalyticsV3 instance;

	void Awake () {
		instance = this;
	}

	public void LogScreen (string title) {
		Engine.Print ("analytics screen: " + title);
	}

	public void LogEvent (string eventCategory, string eventAction, string eventLabel, long value) {
		Engine.Print ("analytics event: " + eventCategory + " / " + eventAction + " / " + eventLabel + " / " + value);
	}
}
