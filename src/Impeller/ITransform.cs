namespace Impeller
{
	/// <summary>
	/// A transform that can be applied to a value of type T, giving the transformed value.
	/// </summary>
	public interface ITransform<T>
	{
		T Transform(T target);
	}
}
