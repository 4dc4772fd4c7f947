// Stand-in for the AppsFlyer attribution SDK: it only logs its calls.
using UnityEngine;

public static class AppsFlyer
{
	public static void setAppID(string appID)
	{
		Debug.Log("AppsFlyer: app id " + appID);
	}

	public static void init(string devKey)
	{
		Debug.Log("AppsFlyer: started");
	}
}
