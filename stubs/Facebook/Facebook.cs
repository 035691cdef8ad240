// Stand-in for the Facebook SDK (Facebook.Unity: FB, ILoginResult, IShareResult), written from its
// caller ShareWithFriendsCanvas. Init, login with the asked permissions and ShareLink succeed at
// once through their callbacks; ShareLink prints what would be shared.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
	public interface ILoginResult
	{
	}

	public interface IShareResult
	{
		bool Cancelled { get; }
		string Error { get; }
	}

	public static class FB
	{
		static bool initialized;
		static List<string> grantedPermissions = new List<string>();

		public static bool IsLoggedIn { get; private set; }

		public static void Init(Action onInitComplete, Action<bool> onHideUnity, string authResponse)
		{
			initialized = true;
			Debug.Log("Facebook: initialised");
			if (onInitComplete != null)
				onInitComplete();
		}

		public static void ActivateApp()
		{
			Debug.Log("Facebook: app activated");
		}

		public static void LogInWithPublishPermissions(IEnumerable<string> permissions,
			Action<ILoginResult> callback)
		{
			IsLoggedIn = initialized;
			if (IsLoggedIn)
				grantedPermissions = new List<string>(permissions);
			Debug.Log("Facebook: " + (IsLoggedIn ? "logged in with " + string.Join(", ", grantedPermissions.ToArray())
				: "login failed, not initialised"));
			if (callback != null)
				callback(new Result(false, IsLoggedIn ? null : "not initialised"));
		}

		public static void ShareLink(Uri contentURL, string contentTitle, string contentDescription,
			Uri photoURL, Action<IShareResult> callback)
		{
			string error = IsLoggedIn ? null : "not logged in";
			if (error == null)
			{
				Debug.Log("Facebook: shared " + contentURL + " \"" + contentTitle + "\" \""
					+ contentDescription + "\" " + photoURL);
			}
			if (callback != null)
				callback(new Result(false, error));
		}

		/// <summary>
		/// Cancelled is never true here, because no dialog is shown. In the real SDK, a login or
		/// share that the user dismisses comes back as cancelled.
		/// </summary>
		class Result : ILoginResult, IShareResult
		{
			public Result(bool cancelled, string error)
			{
				Cancelled = cancelled;
				Error = error;
			}

			public bool Cancelled { get; private set; }
			public string Error { get; private set; }
		}
	}
}
