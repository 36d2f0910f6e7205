namespace Welririx.Core
{
	public class Result
	{
		public static readonly Result Success = new Result();
		public static readonly Result NoDataFound = new Result();

		public bool IsSuccess
		{
			get
			{
				return this == Success;
			}
		}

		public bool IsNoDataFound
		{
			get
			{
				return this == NoDataFound;
			}
		}

		/// <summary>
		/// Keeps the first result that is not a success.
		/// </summary>
		public static Result operator +(Result first, Result second)
		{
			return first.IsSuccess ? second : first;
		}
	}
}
