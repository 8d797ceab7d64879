/*
 * Top keyword categories, numbered by position from realtime at 0 to game at 8.
 */
namespace Lorvarix.Data.Model.TopKeyWord
{
	public enum TopKeyword
	{
		realtime,
		novel,
		movie,
		teleplay,
		cartoon,
		variety,
		documentary,
		car,
		game
	}
}
