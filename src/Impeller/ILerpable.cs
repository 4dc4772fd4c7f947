namespace Impeller
{
	/// <summary>
	/// A value that can be blended toward another of its type: amount 0 gives this value, 1 gives the target.
	/// </summary>
	public interface ILerpable<T>
	{
		T Lerp(T target, float amount);
	}
}
