/*
 * Four parameters with explicit values in two consecutive pairs, 35384–35385 and 36426–36427.
 */
namespace Impeller
{
	public enum ActiveSubroutineUniformParameter
	{
		UniformSize = 35384,
		UniformNameLength = 35385,
		NumCompatibleSubroutines = 36426,
		CompatibleSubroutines = 36427,
	}
}
