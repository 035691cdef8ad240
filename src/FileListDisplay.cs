using UnityEngine;
using System.IO;

public class FileListDisplay : MonoBehaviour
{
    private string[] fileList;
    private float timeSinceLastUpdate;
    public float updateIntervalSeconds = 5;

    private static char[] pathDivisionSymbols = { '/', '\\' };

    void Start()
    {
        updateFileList();
    }

    void Update()
    {
        timeSinceLastUpdate += Time.deltaTime;

        if (timeSinceLastUpdate >= updateIntervalSeconds)
        {
            updateFileList();
        }
    }

    private void updateFileList()
    {
        timeSinceLastUpdate = 0;

        try
        {
            fileList = Directory.GetFiles(Application.persistentDataPath, "*.*");
        }
        catch (System.Exception exception)
        {
            // On failure the error text becomes the single entry, so OnGUI shows a count of 1 and
            // the message as the only file.
            fileList = new string[] { exception.Message };
        }
    }

    void OnGUI()
    {
        var count = fileList != null ? fileList.Length : 0;

        ScreenUtils.labelAtLine(1, "cacheDir = " + Application.temporaryCachePath);

        ScreenUtils.labelAtLine(3, "totalFileCount = " + count);

        for (int i = 0; i < count; i++)
        {
            int pos = i + 4;
            ScreenUtils.labelAtLine(pos, pos + ". " + fileList[i]);
        }
    }
}
