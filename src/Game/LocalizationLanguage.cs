/*
 * Three languages with implicit values 0, 1 and 2 in declaration order.
 */
using Impeller;

namespace Game
{
	public enum LocalizationLanguage
	{
		English,
		Spanish,
		Hindi,
	}
}
