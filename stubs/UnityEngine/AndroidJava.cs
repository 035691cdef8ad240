// Stands in for the Unity engine's Java bridge (AndroidJavaClass, AndroidJavaObject) for the one
// call path the game makes: UnityPlayer.currentActivity.getContentResolver() and
// Settings.Secure.getString(resolver, "android_id"), answered with this machine's id
// (/etc/machine-id, else the host name), the same from run to run.
using System;
using System.IO;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		internal readonly string className;

		public AndroidJavaObject(string className) { this.className = className; }

		public T Call<T>(string methodName, params object[] args)
		{
			if (methodName == "getContentResolver") return (T)(object)new AndroidJavaObject("android.content.ContentResolver");
			throw new NotSupportedException(className + "." + methodName);
		}

		public T GetStatic<T>(string fieldName)
		{
			if (className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity")
				return (T)(object)new AndroidJavaObject("android.app.Activity");
			throw new NotSupportedException(className + "." + fieldName);
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			if (className == "android.provider.Settings$Secure" && methodName == "getString"
				&& args.Length == 2 && (args[1] as string) == "android_id")
				return (T)(object)deviceId();
			throw new NotSupportedException(className + "." + methodName);
		}

		static string deviceId()
		{
			foreach (string path in new[] { "/etc/machine-id", "/var/lib/dbus/machine-id" })
			{
				try
				{
					string id = File.ReadAllText(path).Trim();
					if (id.Length > 0) return id.Length > 16 ? id.Substring(0, 16) : id;
				}
				catch (IOException) { }
				catch (UnauthorizedAccessException) { }
			}
			return Environment.MachineName;
		}

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
