/*
 * Acts as one browser against the site running at Root. A cookie-keeping HttpClient holds the
 * session between requests, and Read stores each response's final address and HTML so the next
 * Post can rebuild that page's form. Post copies the page's inputs and selected options, while
 * PostBack and Click add what ASP.NET reads to raise a control's event. Text, Inner and Tag pull
 * values from the last HTML, and Sql reaches the database directly to seed and check rows. Tests
 * run one at a time because they all share this site and database.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace StaffTimeAttendance.Tests
{
    /// <summary>A browser's session with the running site: pages, their postbacks, and the site's database.</summary>
    public class Site
    {
        public const string Root = "http://127.0.0.1:8080/";
        /// <summary>
        /// Each Site has its own cookie container, so each instance is a separate session and a new
        /// Site starts signed out.
        /// </summary>
        private readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
        public string Url { get; private set; }
        public string Html { get; private set; }

        /// <summary>Runs the SQL on the site's database; the first value of its result, if any.</summary>
        public static object Sql(string sql)
        {
            using (var con = new NpgsqlConnection("Host=127.0.0.1;Database=stafftimeattendance;Username=stafftimeattendance;Password=stafftimeattendance"))
            {
                con.Open();
                // ExecuteScalar gives the first column of the first row, or null when the SQL
                // returns no rows, as plain inserts do.
                return new NpgsqlCommand(sql, con).ExecuteScalar();
            }
        }

        public static async Task<Site> SignedIn(string page, string user = "admin", string password = "admin")
        {
            Site site = new Site();
            // Opening the page first sends an unsigned visitor to Login.aspx with that page as
            // ReturnUrl, so signing in lands back on it.
            await site.Get(page);
            await site.SignIn(user, password);
            return site;
        }

        /// <summary>Fills in and sends the sign-in page's form.</summary>
        public Task<HttpStatusCode> SignIn(string user, string password)
        {
            // The button's name must be sent, since Post leaves submit inputs out and
            // btnLogin_Click runs only when its button is posted.
            return Post(new Dictionary<string, string> { ["txtUserName"] = user, ["txtPassword"] = password, ["btnLogin"] = "Sign in" });
        }

        public async Task<HttpStatusCode> Get(string page)
        {
            return Read(await client.GetAsync(Root + page));
        }

        /// <summary>Posts the current page's form back as a browser does, with the given fields changed.</summary>
        public async Task<HttpStatusCode> Post(Dictionary<string, string> fields)
        {
            var form = new Dictionary<string, string>();
            // Hidden inputs such as the view state are carried over; submit and image inputs are
            // left out, as a browser sends only the one clicked.
            foreach (Match input in Regex.Matches(Html, "<input[^>]*>"))
            {
                string name = Attribute(input.Value, "name"), type = Attribute(input.Value, "type");
                if (name != null && type != "submit" && type != "image")
                    form[name] = WebUtility.HtmlDecode(Attribute(input.Value, "value") ?? "");
            }
            foreach (Match select in Regex.Matches(Html, "<select name=\"([^\"]*)\".*?</select>", RegexOptions.Singleline))
            {
                var options = Regex.Matches(select.Value, "<option( selected=\"selected\")? value=\"([^\"]*)\"");
                // Like a browser, the option marked selected is sent, or the first option when
                // none is marked.
                var chosen = options.FirstOrDefault(o => o.Groups[1].Success) ?? options.FirstOrDefault();
                if (chosen != null)
                    form[select.Groups[1].Value] = WebUtility.HtmlDecode(chosen.Groups[2].Value);
            }
            foreach (var field in fields)
                form[field.Key] = field.Value;
            // The form goes back to the address of the page now shown, which is where an ASP.NET
            // form posts.
            return Read(await client.PostAsync(Url, new FormUrlEncodedContent(form)));
        }

        public Task<HttpStatusCode> PostBack(string control, Dictionary<string, string> fields = null)
        {
            fields = fields ?? new Dictionary<string, string>();
            // __EVENTTARGET names the control whose postback event the page raises.
            fields["__EVENTTARGET"] = control;
            return Post(fields);
        }

        public Task<HttpStatusCode> Click(string imageButton)
        {
            // An image button's click arrives as its name with .x and .y coordinates, which is
            // what raises its Click event.
            return Post(new Dictionary<string, string> { [imageButton + ".x"] = "1", [imageButton + ".y"] = "1" });
        }

        /// <summary>The value of the input with that id, or the text of the element.</summary>
        public string Text(string id)
        {
            string tag = Tag(id);
            return WebUtility.HtmlDecode(tag.StartsWith("<input") ? Attribute(tag, "value") ?? "" : Regex.Replace(Inner(id), "<[^>]*>", ""));
        }

        public string Inner(string id)
        {
            // The back-reference closes on the same tag name, and the lazy match stops at the
            // first such closing tag.
            return Regex.Match(Html, "<(\\w+)[^>]* id=\"" + id + "\"[^>]*>(.*?)</\\1>", RegexOptions.Singleline).Groups[2].Value;
        }

        public string Tag(string id)
        {
            return Regex.Match(Html, "<[^>]* id=\"" + id + "\"[^>]*>").Value;
        }

        private HttpStatusCode Read(HttpResponseMessage response)
        {
            // HttpClient follows redirects, so this is the last request's address, such as
            // Login.aspx after being sent to sign in.
            Url = response.RequestMessage.RequestUri.ToString();
            Html = response.Content.ReadAsStringAsync().Result;
            return response.StatusCode;
        }

        private static string Attribute(string tag, string name)
        {
            // The leading whitespace keeps the name from matching the end of a longer attribute
            // name; only double-quoted values are read.
            Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
            return m.Success ? m.Groups[1].Value : null;
        }
    }
}
