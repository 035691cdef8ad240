// Stand-in for the RevMob SDK (RevMob, RevMobBanner, RevMobFullscreen, RevMobPopup, RevMobLink,
// IRevMobListener), written from its caller RevMobScript. RevMob.Start names the scene object that
// receives the listener's messages. The session starts at once and the ads load; a fullscreen
// shows, and it closes in the next frame with UserClosedTheAd("Fullscreen") (RevMobScript marks it
// pending only after ShowFullscreen returns); a banner shows and hides.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>The messages the stand-in sends to the listener's object.</summary>
public interface IRevMobListener
{
	void SessionIsStarted();
	void AdDidReceive(string revMobAdType);
	void AdDisplayed(string revMobAdType);
	void UserClosedTheAd(string revMobAdType);
}

public class RevMob
{
	public enum Position { BOTTOM_CENTER }

	const string fullscreenType = "Fullscreen";
	const string bannerType = "Banner";

	readonly string listenerName;

	RevMob(string listenerName)
	{
		this.listenerName = listenerName;
	}

	public static RevMob Start(Dictionary<string, string> appIds, string gameObjectName)
	{
		var revmob = new RevMob(gameObjectName);
		Debug.Log("RevMob: session started for " + string.Join(", ", new List<string>(appIds.Keys).ToArray()));
		revmob.send("SessionIsStarted", null);
		revmob.send("AdDidReceive", fullscreenType);
		return revmob;
	}

	internal void send(string message, string adType)
	{
		var listener = GameObject.Find(listenerName);
		if (adType == null)
			listener.SendMessage(message);
		else
			listener.SendMessage(message, adType);
	}

	public void ShowFullscreen()
	{
		Debug.Log("RevMob: fullscreen shown");
		send("AdDisplayed", fullscreenType);
		// Closed in the next frame, stepped by the listener's object.
		RevMobFrameDelay.run(listenerName, () => {
			Debug.Log("RevMob: fullscreen closed");
			send("UserClosedTheAd", fullscreenType);
			send("AdDidReceive", fullscreenType);
		});
	}

	public RevMobBanner CreateBanner(Position position, int x, int y, int width, int height)
	{
		var banner = new RevMobBanner(position, x, y, width, height);
		send("AdDidReceive", bannerType);
		return banner;
	}
}

public class RevMobBanner
{
	readonly string place;

	internal RevMobBanner(RevMob.Position position, int x, int y, int width, int height)
	{
		place = position + " (" + x + ", " + y + ", " + width + "x" + height + ")";
	}

	public void Show()
	{
		Debug.Log("RevMob: banner shown at " + place);
	}

	public void Hide()
	{
		Debug.Log("RevMob: banner hidden");
	}
}

public class RevMobFullscreen
{
}

public class RevMobPopup
{
}

public class RevMobLink
{
}

/// <summary>Runs an action one frame later, as a coroutine on a helper component of the named
/// scene object.</summary>
class RevMobFrameDelay : MonoBehaviour
{
	internal static void run(string objectName, Action action)
	{
		var holder = GameObject.Find(objectName);
		var delay = holder.GetComponent<RevMobFrameDelay>();
		if (delay == null)
			delay = holder.AddComponent<RevMobFrameDelay>();
		delay.StartCoroutine(afterFrame(action));
	}

	static IEnumerator afterFrame(Action action)
	{
		yield return null;
		action();
	}
}
