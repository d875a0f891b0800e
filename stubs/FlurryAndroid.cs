// Plain stand-in for Flurry's Android analytics: it only prints that a session started.
using UnityEngine;

public static class FlurryAndroid {
	public static void onStartSession(string apiKey, bool option1, bool option2) {
		Debug.Log("Flurry session started");
	}
}
