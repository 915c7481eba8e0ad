/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
namespace LegacySystem.IO
{
	public class File
	{
		public File()
		{
		}
	}
}
