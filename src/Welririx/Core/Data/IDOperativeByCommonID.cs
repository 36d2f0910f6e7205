namespace Welririx.Core.Data
{
	/// <summary>
	/// A condition on the view column named by the common ID.
	/// </summary>
	public class IDOperativeByCommonID
	{
		public IDOperativeByCommonID(string productFamily, string commonID, ComparisonOperator comparison, object value)
		{
			this.CommonID = commonID;
			this.Comparison = comparison;
			this.Value = value;
		}

		public string CommonID { get; private set; }

		public ComparisonOperator Comparison { get; private set; }

		public object Value { get; private set; }
	}
}
