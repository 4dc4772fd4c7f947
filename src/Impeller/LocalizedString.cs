/*
 * Holds text that only this assembly can construct, because the constructor is internal.
 */
namespace Impeller
{
    public struct LocalizedString
    {
        public readonly string Text;

        internal LocalizedString(string text)
        {
            Text = text;
        }
    }
}
