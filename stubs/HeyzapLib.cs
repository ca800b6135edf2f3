// Stand-in for HeyzapLib, the social check-in service's library (a sign-in and posting service, not
// rebuilt): a check-in is reported through the engine stand-in's log and nothing is posted.
using UnityEngine;

public static class HeyzapLib
{
	public static void checkin(string message) => Engine.Log("HeyzapLib.checkin (not posted): " + message);
}
