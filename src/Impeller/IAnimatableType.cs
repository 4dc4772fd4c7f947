namespace Impeller
{
	/// <summary>
	/// Creates running animations of T from a definition.
	/// </summary>
	public interface IAnimatableType<T>
	{
		IAnimatable<T> Create(object args);
	}
}
