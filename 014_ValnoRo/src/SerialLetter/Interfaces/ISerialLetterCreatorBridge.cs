/*
 * Runs serial-letter creation from a serialized configuration and a file name.
 */
namespace ValnoRo.SerialLetter.Interfaces
{
	public interface ISerialLetterCreatorBridge
	{
		void Execute(string serialaizedConfig, string fileName);
	}
}
