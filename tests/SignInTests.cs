/*
 * Checks the sign-in round trip: a page opened without a session leads to Login.aspx with its
 * address as ReturnUrl and returns there after signing in. A ReturnUrl to another site falls back
 * to the terminal page, and a wrong password stays on Login.aspx with its message.
 */
using System.Threading.Tasks;
using Xunit;

namespace StaffTimeAttendance.Tests
{
    public class SignInTests
    {
        [Fact]
        public async Task A_page_opened_without_signing_in_leads_to_sign_in_and_back_after_it()
        {
            Site site = new Site();
            await site.Get("Masters/TA_UI/Master/TerminalNew.aspx");
            Assert.Contains("/Login.aspx?ReturnUrl=", site.Url);
            Assert.Contains("txtPassword", site.Html);

            await site.SignIn("admin", "admin");
            Assert.EndsWith("/Masters/TA_UI/Master/TerminalNew.aspx", site.Url);

            site = new Site();
            // The decoded address does not start with a single slash, so Login ignores it.
            await site.Get("Login.aspx?ReturnUrl=http%3a%2f%2fexample.com%2f");
            await site.SignIn("admin", "admin");
            Assert.EndsWith("/Masters/TA_UI/Master/TerminalNew.aspx", site.Url);
        }

        [Fact]
        public async Task A_wrong_password_is_refused()
        {
            Site site = await Site.SignedIn("Masters/TA_UI/Master/TerminalNew.aspx", "admin", "wrong");
            Assert.Contains("/Login.aspx", site.Url);
            Assert.Equal("The user name or the password is wrong.", site.Text("lblMessage"));
        }
    }
}
