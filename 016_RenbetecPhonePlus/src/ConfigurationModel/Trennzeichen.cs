/*
 * Declares the Trennzeichen value set; Empty is first, so it is the default value, 0.
 */
namespace Renbetec.PhonePlus.ConfigurationModel
{
	public enum Trennzeichen
    {
        Empty,
		Slash,
        Minus,
        Parenthesis
    }
}
