// Stand-in for the Gsl analytics SDK: events are only logged through Debug.Log.
using UnityEngine;

public static class Gsl
{
	public static void LogBoundaryEvent(string name, string type, string category, string value)
	{
		Debug.LogFormat("Gsl boundary event: {0} {1} {2} {3}", name, type, category, value);
	}

	public static void LogMetricEvent(string name, string type, string value, string category)
	{
		Debug.LogFormat("Gsl metric event: {0} {1} {2} {3}", name, type, value, category);
	}
}
