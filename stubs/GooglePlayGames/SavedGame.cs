// Stand-in for the Play Games saved-game API (GooglePlayGames.BasicApi and
// GooglePlayGames.BasicApi.SavedGame), written from its callers SynchronizationCanvas,
// PlayerProfile and CycleDeletionGame. Each slot's bytes are a file of the slot's name in a
// folder under Application.persistentDataPath; a request answers Success, or InternalError when
// the folder or file can't be read or written. Callbacks are answered at once.
using System;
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
				callback(SavedGameRequestStatus.InternalError, new List<ISavedGameMetadata>());
				return;
			}
			callback(SavedGameRequestStatus.Success, list);
		}

		public void OpenWithAutomaticConflictResolution(string filename, DataSource source,
			ConflictResolutionStrategy resolutionStrategy,
			Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
		{
			if (string.IsNullOrEmpty(filename) || filename != Path.GetFileName(filename)
				|| filename.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
			{
				callback(SavedGameRequestStatus.InternalError, null);
				return;
			}
			callback(SavedGameRequestStatus.Success, new Metadata { Filename = filename });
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
				completedCallback(SavedGameRequestStatus.InternalError, new byte[0]);
				return;
			}
			completedCallback(SavedGameRequestStatus.Success, data);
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
				callback(SavedGameRequestStatus.InternalError, metadata);
				return;
			}
			callback(SavedGameRequestStatus.Success, metadata);
		}
	}
}
