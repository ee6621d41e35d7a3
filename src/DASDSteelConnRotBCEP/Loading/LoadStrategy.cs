/*
 * Two load strategy values, numbered from one rather than zero.
 */
namespace Loading
{
	internal enum LoadStrategy
	{
		FirstOption = 1,
		SecondOption = 2,
	}
}
