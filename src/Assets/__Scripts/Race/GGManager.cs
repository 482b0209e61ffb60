/*
 * Logs a debug line built as the tag, a colon and a space, then the message.
 */
using UnityEngine;

public static class GGManager
{
	public static void Debug(string tag, string msg)
	{
		UnityEngine.Debug.Log(tag + ": " + msg);
	}
}
