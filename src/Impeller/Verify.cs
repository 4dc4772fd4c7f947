namespace Impeller
{
	using System;


	public class ImpellerException : Exception
	{
		public ImpellerException(string message)
			: base(message)
		{
		}
	}

	public static class Verify
	{
		/// <summary>
		/// A precondition: throws ImpellerException with the message when condition is false.
		/// </summary>
		public static void Require(bool condition, string message)
		{
			if (!condition)
				throw new ImpellerException(message);
		}

		/// <summary>
		/// A soft check for self-tests: logs the message when condition is false and carries on.
		/// </summary>
		public static void Expect(bool condition, string message)
		{
			if (!condition)
				UnityEngine.Debug.Log("Expectation failed: " + message);
		}
	}
}
