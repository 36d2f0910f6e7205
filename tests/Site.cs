using System.Net;
using System.Text.RegularExpressions;

namespace LicenseAudit.Tests
{
	/// <summary>
	/// A browser session on the site that test.sh serves: keeps the session cookie and posts the
	/// page's form back with its hidden fields.
	/// </summary>
	public class Site
	{
		private readonly HttpClient _client = new HttpClient();
		private Uri _url = new Uri(Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8081/");

		public Site()
		{
			this.Use(_client.GetAsync(_url).Result);
		}

		public string Html { get; private set; }

		/// <summary>
		/// Posts the form back with these name, value pairs.
		/// </summary>
		public Site Post(params string[] fields)
		{
			Dictionary<string, string> form = Regex.Matches(this.Html, "hidden\" name=\"(.+?)\" id=\".*?\" value=\"(.*?)\"")
				.ToDictionary(match => match.Groups[1].Value, match => WebUtility.HtmlDecode(match.Groups[2].Value));

			for (int i = 0; i < fields.Length; i += 2)
			{
				form[fields[i]] = fields[i + 1];
			}

			this.Use(_client.PostAsync(_url, new FormUrlEncodedContent(form)).Result);
			return this;
		}

		public Site Select(string grid, int row)
		{
			return this.Post("__EVENTTARGET", grid, "__EVENTARGUMENT", "Select$" + row);
		}

		public string Box(string name)
		{
			return Regex.Match(this.Html, "(?:value=\"([^\"]*)\" )?name=\"" + Regex.Escape(name) + "\"").Groups[1].Value;
		}

		/// <summary>
		/// A column's texts in the data rows of a grid.
		/// </summary>
		public IEnumerable<string> Column(string grid, int column)
		{
			string table = Regex.Match(this.Html, "id=\"" + grid + "\".*?</table>", RegexOptions.Singleline).Value;
			return table.Split("<tr>").Skip(2).Select(row => Regex.Matches(row, "<td>([^<]*)</td>")[column].Groups[1].Value);
		}

		private void Use(HttpResponseMessage response)
		{
			_url = response.RequestMessage.RequestUri;
			this.Html = response.EnsureSuccessStatusCode().Content.ReadAsStringAsync().Result;
		}
	}
}
