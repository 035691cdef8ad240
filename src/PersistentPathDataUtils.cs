using UnityEngine;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Saves go to a temp file and then to the final file, keeping the previous final file as a backup.
/// Loads prefer the final file over the backup.
/// </summary>
public class PersistentPathDataUtils
{
    public const string tmpSaveDataExtension = ".tmp";
    public const string backSaveDataExtension = ".bak";
    public const string finalSaveDataExtension = ".dat";


	public static bool checkDataConsistencyByCheckSum(List<byte> byteList, out DataMemoryStream readStream)
	{
		DataMemoryStream stream = new DataMemoryStream();
		stream.byteList = byteList;
		// The last 24 bytes hold the checksum fields read below. A 100-byte list checks bytes 0
		// through 75.
		int end = byteList.Count - (4 + 8 + 12);
		
		ByteSequenceCheckSum checkSumExpected;
		checkSumExpected = new ByteSequenceCheckSum();
		
		ByteSequenceCheckSum checkSumSream;
		checkSumSream = new ByteSequenceCheckSum();

        checkSumExpected.addBytes(byteList, 0, (uint)end);
		
		stream.setReadPos (end);
		
		// These fields must be read in the same order the writer appended them.
		stream.read(out checkSumSream.s);
		stream.read(out checkSumSream.s3);
		stream.read(out checkSumSream.s5);
		
		if (checkSumExpected != checkSumSream)
		{
			readStream = null;
			return false;
		}
		else
		{
			// The cursor is reset to 0 for the caller. The checksum trailer stays at the end of
			// byteList.
			stream.resetRead();
			readStream = stream;
			return true;
		}
	}


    /// <summary>
    /// Any exception returns false. A leftover .tmp file can remain afterwards.
    /// </summary>
    public static bool saveData(byte[] byteArray, string fileName)
    {
        string deviceDependentPathName = Application.persistentDataPath + "/" + fileName;
        string tempPathName = deviceDependentPathName + tmpSaveDataExtension;
        string backupPathName = deviceDependentPathName + backSaveDataExtension;
        string finalPathName = deviceDependentPathName + finalSaveDataExtension;

        try
        {
            using (FileStream stream = new FileStream (tempPathName, FileMode.Create))
            {
                // The ASCII encoding affects only string writes, and this writer writes only an
                // int and raw bytes.
                using (BinaryWriter writer = new BinaryWriter(stream, System.Text.Encoding.ASCII))
                {
                    saveByteArray(byteArray, writer);
                    writer.Close();
                    stream.Close();
                }
            }

            //we want to make main file save atomic as much as possible.
            //atomic here mean: at any moment it expected that main data file exists
            //since all key appliances are signed with checksums it is possible to determine tmp data
            //is not correct (was not written completely before power down)
            //and use back-up file in such case

            //first remove outdated back-up file (if it exists)
            if (File.Exists(backupPathName))
            {
                // File.Move fails if the destination exists, so the old backup must be removed
                // first.
                File.Delete(backupPathName);
            }

            //save current data to back-up file (if it exists, it may not on first game launch)
            if (File.Exists(finalPathName))
            {
                File.Move(finalPathName, backupPathName);
            }

            //at this point back-up is saved, so we may save new final file, during this
            //final file is not yet valid - but back-up is valid

            File.Move(tempPathName, finalPathName);
        }
        catch
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Returns the raw list, trailer included. An existing but corrupt final file is still chosen
    /// over the backup, so callers must verify the checksum.
    /// </summary>
    public static bool loadData(string fileName, out List<byte> outData)
    {
        string deviceDependentPathName = Application.persistentDataPath + "/" + fileName;
        string backupPathName = deviceDependentPathName + backSaveDataExtension;
        string finalPathName = deviceDependentPathName + finalSaveDataExtension;

        string loadFilePath;

        try
        {
            //trying to find best data source (back-up or main)

            if (File.Exists(finalPathName))
            {
                loadFilePath = finalPathName;
            }
            else if (File.Exists(backupPathName))
            {
                loadFilePath = backupPathName;
            }
            else
            {
                outData = null;
                return false;
            }

            using (FileStream stream = new FileStream(loadFilePath, FileMode.Open))
            {
                using (BinaryReader reader = new BinaryReader(stream, System.Text.Encoding.ASCII))
                {
                    List<byte> allDataList = loadByteList(reader);
                    
                    reader.Close();
                    stream.Close();

                    outData = allDataList;
                }
            }
        }
        catch
        {
            outData = null;
            return false;
        }

        return true;
    }

    public static void saveByteArray(byte[] byteArray, BinaryWriter binaryWriter)
    {
        // File layout is a 4-byte little-endian length followed by the bytes. loadByteList reads
        // the same layout.
        binaryWriter.Write(byteArray.Length);
        foreach (byte b in byteArray)
        {
            binaryWriter.Write(b);
        }
    }

    public static List<byte> loadByteList(BinaryReader binaryReader)
    {
        int i;
        int n;

        n = binaryReader.ReadInt32();
        // A negative length from a damaged file makes this constructor throw, which loadData
        // catches.
        List<byte> byteList = new List<byte>(n);
        for (i = 0; i < n; i++)
        {
            byteList.Add(binaryReader.ReadByte());
        }
        return byteList;
    }

    public static void deleteMainTmpAndBackupFile(string fileName)
    {
        string deviceDependentPathName = Application.persistentDataPath + "/" + fileName;
        string tempPathName = deviceDependentPathName + tmpSaveDataExtension;
        string backupPathName = deviceDependentPathName + backSaveDataExtension;
        string finalPathName = deviceDependentPathName + finalSaveDataExtension;

        try
        {
            //delete all files related with this gievn main file
            if (File.Exists(tempPathName))
            {
                File.Delete(tempPathName);
            }

            if (File.Exists(backupPathName))
            {
                File.Delete(backupPathName);
            }

            if (File.Exists(finalPathName))
            {
                File.Delete(finalPathName);
            }
        }
        catch
        {
        }
    }

	/// <summary>
	/// Android only. Reads the android_id setting through the current activity's content resolver.
	/// </summary>
	public static string getDeviceId()
	{
		using (AndroidJavaClass actClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using(AndroidJavaObject act = actClass.GetStatic<AndroidJavaObject>("currentActivity") )
			{
				
				using (AndroidJavaObject contentResolver = act.Call<AndroidJavaObject>("getContentResolver"))
				{
					using (AndroidJavaClass secure = new AndroidJavaClass("android.provider.Settings$Secure"))
					{
						string android_id = secure.CallStatic<string>("getString", contentResolver, "android_id");
						
						return android_id;
					}
				}
			}
		}
	}
	
	// probability of colision = 1/4.3*10^9
	public static ulong getStringHash(string s) 
	{	
		// Calculate hash code from reversed string, this helps when calculating many hashes in series
		ulong a = (ulong)(uint) s.GetHashCode ();
		char[] charArray = s.ToCharArray ();
		System.Array.Reverse (charArray);
		s = new string(charArray);
		ulong b = (ulong)(uint) s.GetHashCode ();
		
		// The forward hash fills the low 32 bits and the reversed-string hash fills the high 32
		// bits.
		return (b << 32) + a;
	}

	public static ulong getDeviceIdHash()
	{
		string dStr = getDeviceId ();
		return getStringHash (dStr);
	}

}
