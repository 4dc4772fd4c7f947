namespace Impeller
{
	/// <summary>
	/// Something shown by a scene that stays current as the widget changes (usually a Dynamic one).
	/// </summary>
	public interface IWidget
	{
	}
}
