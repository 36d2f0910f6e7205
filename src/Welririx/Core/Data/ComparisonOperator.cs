/*
 * The comparison kinds a search condition can carry; searches built from edit boxes use Like.
 */
namespace Welririx.Core.Data
{
	public enum ComparisonOperator
	{
		Like,
		NotEqual
	}
}
