/*
 * Token kinds that the script reader reports, including end and error.
 */
namespace ReadToken
{
	public enum TokenResult
	{
		TOKEN_NUMBER = 0,
		TOKEN_STRING = 1,
		TOKEN_END = 2,
		TOKEN_ERROR = 3,
	}
}
