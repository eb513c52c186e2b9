using System.IO;
using UnityEngine;

/// <summary>
/// Keeps the saved game in one file in the application's data folder.
/// </summary>
public static class StateIO
{
	private static string FileName {
		get { return Path.Combine (Application.persistentDataPath, "slotmachine.sav"); }
	}
	
	public static void SaveData (string data)
	{
		File.WriteAllText (FileName, data);
	}
	
	/// <summary>
	/// Returns an empty string when nothing has been saved yet.
	/// </summary>
	public static string LoadData ()
	{
		return File.Exists (FileName) ? File.ReadAllText (FileName) : string.Empty;
	}
}
