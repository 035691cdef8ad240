// Stand-in for the Play Games saved-game API (GooglePlayGames.BasicApi and
// GooglePlayGames.BasicApi.SavedGame), written from its callers SynchronizationCanvas,
// PlayerProfile and CycleDeletionGame. Each slot's bytes are a file of the slot's name in a
// folder under Application.persistentDataPath; a request answers Success, or InternalError when
// the folder or file can't be read or written. As from the service, each callback comes in the
// next frame, after the call has returned (the callers change screens before the answer).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace GooglePlayGames.BasicApi
{
	public enum DataSource { ReadNetworkOnly }
}

namespace GooglePlayGames.BasicApi.SavedGame
{
	public enum SavedGameRequestStatus { Success, InternalError }

	public enum ConflictResolutionStrategy { UseUnmerged }

	public struct SavedGameMetadataUpdate { }

	public interface ISavedGameMetadata
	{
		string Filename { get; }
	}

	public interface ISavedGameClient
	{
		void FetchAllSavedGames(DataSource source,
			Action<SavedGameRequestStatus, List<ISavedGameMetadata>> callback);
		void OpenWithAutomaticConflictResolution(string filename, DataSource source,
			ConflictResolutionStrategy resolutionStrategy,
			Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
		void ReadBinaryData(ISavedGameMetadata metadata,
			Action<SavedGameRequestStatus, byte[]> completedCallback);
		void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata,
			byte[] updatedBinaryData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
	}

	/// <summary>The saved games kept as files, one a slot.</summary>
	class FileSavedGameClient : ISavedGameClient
	{
		class Metadata : ISavedGameMetadata
		{
			public string Filename { get; set; }
		}

		static string folder
		{
			get { return Path.Combine(Application.persistentDataPath, "PlayGamesSavedGames"); }
		}

		public void FetchAllSavedGames(DataSource source,
			Action<SavedGameRequestStatus, List<ISavedGameMetadata>> callback)
		{
			var list = new List<ISavedGameMetadata>();
			try
			{
				if (Directory.Exists(folder))
				{
					foreach (var path in Directory.GetFiles(folder))
					{
						list.Add(new Metadata { Filename = Path.GetFileName(path) });
					}
				}
			}
			catch (Exception e)
			{
				Debug.Log("Saved games: can't list " + folder + ": " + e.Message);
				NextFrame.run(() => callback(SavedGameRequestStatus.InternalError, new List<ISavedGameMetadata>()));
				return;
			}
			NextFrame.run(() => callback(SavedGameRequestStatus.Success, list));
		}

		public void OpenWithAutomaticConflictResolution(string filename, DataSource source,
			ConflictResolutionStrategy resolutionStrategy,
			Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
		{
			NextFrame.run(() => callback(SavedGameRequestStatus.Success, new Metadata { Filename = filename }));
		}

		public void ReadBinaryData(ISavedGameMetadata metadata,
			Action<SavedGameRequestStatus, byte[]> completedCallback)
		{
			byte[] data;
			try
			{
				data = File.ReadAllBytes(Path.Combine(folder, metadata.Filename));
			}
			catch (Exception e)
			{
				Debug.Log("Saved games: can't read " + metadata.Filename + ": " + e.Message);
				NextFrame.run(() => completedCallback(SavedGameRequestStatus.InternalError, new byte[0]));
				return;
			}
			NextFrame.run(() => completedCallback(SavedGameRequestStatus.Success, data));
		}

		public void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata,
			byte[] updatedBinaryData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
		{
			try
			{
				Directory.CreateDirectory(folder);
				File.WriteAllBytes(Path.Combine(folder, metadata.Filename), updatedBinaryData);
			}
			catch (Exception e)
			{
				Debug.Log("Saved games: can't write " + metadata.Filename + ": " + e.Message);
				NextFrame.run(() => callback(SavedGameRequestStatus.InternalError, metadata));
				return;
			}
			NextFrame.run(() => callback(SavedGameRequestStatus.Success, metadata));
		}
	}

	/// <summary>Runs an answer one frame later, as a coroutine on a helper object of its own.</summary>
	class NextFrame : MonoBehaviour
	{
		static NextFrame runner;

		internal static void run(Action answer)
		{
			if (runner == null)
				runner = new GameObject("Play Games Saved Games").AddComponent<NextFrame>();
			runner.StartCoroutine(afterFrame(answer));
		}

		static IEnumerator afterFrame(Action answer)
		{
			yield return null;
			answer();
		}
	}
}
