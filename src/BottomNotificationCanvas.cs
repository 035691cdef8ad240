using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Messages at the bottom of any screen, shown one after another, each for a few seconds. The
/// canvas lies over the active screen and is hidden while the queue is empty.
/// </summary>
public class BottomNotificationCanvas : MonoBehaviour
{
	/// <summary>
	/// Seconds each message stays on screen, so three queued messages take about 15 seconds.
	/// </summary>
	const float messageShowTime = 5f;

	public static GameObject ui = null;

	static Text notificationText;

	/// <summary>
	/// The first message is the one on screen; it leaves the queue when its time is over.
	/// </summary>
	static Queue<string> messageQueue = new Queue<string> ();
	static float messageShowTimeLeft;

	public static void setup ()
	{
		SceneUtils.tryToFindMandatoryNamedObject (out ui, "Bottom Notification Canvas");
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Text> (out notificationText, "Bottom Notification Text");

		messageQueue.Clear ();
		ui.SetActive (false);
	}

	public static void addMessage (string message)
	{
		messageQueue.Enqueue (message);
		if (messageQueue.Count == 1)
			showFirstMessage ();
	}

	public static void addTubeDeletionBonusMessage (float multiplier, int deletedFiguresCount)
	{
		addMessage (Translation.current.tubes () + ": " + deletedFiguresCount + ", " + Translation.current.bonus () + " x" + multiplier.ToString ("0.00"));
	}

	/// <summary>
	/// Counts the message on screen as well as the waiting ones.
	/// </summary>
	public static int getMessageQueueLength ()
	{
		return messageQueue.Count;
	}

	static void showFirstMessage ()
	{
		notificationText.text = messageQueue.Peek ();
		messageShowTimeLeft = messageShowTime;
		ui.SetActive (true);
	}

	void Update ()
	{
		if (messageQueue.Count == 0)
			return;

		messageShowTimeLeft -= Time.deltaTime;
		if (messageShowTimeLeft > 0f)
			return;

		messageQueue.Dequeue ();
		if (messageQueue.Count > 0)
			showFirstMessage ();
		else
			ui.SetActive (false);
	}
}
