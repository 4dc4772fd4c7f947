namespace Impeller
{
	using System;


	/// <summary>
	/// Holds either an A or a B, and remembers which.
	/// </summary>
	public sealed class Union2<A, B>
	{
		readonly bool isA;
		readonly A a;
		readonly B b;

		public Union2(A value)
		{
			isA = true;
			a = value;
		}

		public Union2(B value)
		{
			isA = false;
			b = value;
		}

		/// <summary>
		/// Runs the action for the case held; the other does not run.
		/// </summary>
		public void Match(Action<A> caseA, Action<B> caseB)
		{
			if (isA)
				caseA(a);
			else
				caseB(b);
		}
	}
}
