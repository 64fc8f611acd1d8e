/*
 * Opens the terminal master page as the admin to check its labels and site-map breadcrumb, and as
 * a group lacking right 10 to check the 403 answer.
 */
using System.Net;
using System.Threading.Tasks;
using Xunit;

namespace StaffTimeAttendance.Tests
{
    public class TerminalTests
    {
        [Fact]
        public async Task The_page_shows_its_headings_and_breadcrumb()
        {
            Site site = await Site.SignedIn("Masters/TA_UI/Master/TerminalNew.aspx");
            Assert.Equal("Terminal Master", site.Text("lbl_HeaderTerminal1"));
            Assert.Equal("Terminal Master", site.Text("lbl_TerminalMaster"));
            Assert.Equal("Terminal Data Type", site.Text("lbl_TerminalDataType"));
            // The breadcrumb's separator comes HTML-encoded as &gt; between the site's name and
            // the page's.
            Assert.Matches("id=\"site\".*Staff Time Attendance.* &gt; .*<span>Terminal Master</span>", site.Html);
        }

        [Fact]
        public async Task A_group_without_right_10_is_turned_away()
        {
            // The clerk's password is stored as a bcrypt hash, which checkLogin's crypt comparison
            // accepts; group 50 holds only right 0.
            Site.Sql("INSERT INTO usergroup (usergroup_id, usergroupname) VALUES (50, 'Clerks');"
                + "INSERT INTO usergroup_rights VALUES (50, 0, '');"
                + "INSERT INTO users VALUES ('clerk', crypt('clerk', gen_salt('bf')), 50)");
            Site site = await Site.SignedIn("Login.aspx", "clerk", "clerk");
            // CheckPages finds no row for the group and right, so it sets 403, writes the message
            // and ends the response.
            Assert.Equal(HttpStatusCode.Forbidden, await site.Get("Masters/TA_UI/Master/TerminalNew.aspx"));
            Assert.Equal("Your group holds no right to this page.", site.Html);
        }
    }
}
