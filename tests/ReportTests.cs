/*
 * Drives the attendance report page as a signed-in user. Each test seeds employees and attendance
 * for a month no other test uses, then opens the report for that month and a level. It checks the
 * HTML tables the viewer renders one employee per page, the paging label and buttons, and the
 * no-record alert.
 */
using System.Threading.Tasks;
using Xunit;

namespace StaffTimeAttendance.Tests
{
    public class ReportTests
    {
        private static string Report(int month, int year, int level)
        {
            // The name and id filters are left empty and category and type are "-Select-", so only
            // month, year and level choose the employees.
            return "Reports/ReportViewer.aspx?dtMonth=" + month + "&dtYear=" + year + "&EmpName=&empid=&EmpCategory=-Select-&EmpType=-Select-&ParentLevelId=" + level;
        }

        [Fact]
        public async Task The_report_shows_each_employees_month_under_the_levels_header()
        {
            // Asha's rows give Present 2, Absent 1, Leave 1, Holiday 0 and overtime 1.5 + 2 = 3.5.
            // Both employees sit under level 301, Plant, whose parent is the top level 300.
            Site.Sql("INSERT INTO org_levels VALUES (300, 'Head Office', NULL), (301, 'Plant', 300);"
                + "INSERT INTO designation VALUES (300, 'Operator');"
                + "INSERT INTO employee (employee_id, employee_code_id, employee_firstname, father_name, titleid, level_id) VALUES"
                + " (300, 'R300', 'Asha', 'Ravi', 300, 301), (301, 'R301', 'Bala', 'Kumar', 300, 301);"
                + "INSERT INTO attendance VALUES (300, '2001-02-01', 'P', 1.5), (300, '2001-02-02', 'A', 0), (300, '2001-02-05', 'L', 0),"
                + " (300, '2001-02-06', 'P', 2), (301, '2001-02-01', 'H', 0), (301, '2001-02-28', 'P', 0)");
            Site site = await Site.SignedIn(Report(2, 2001, 301));

            // Header, then Name..TotalOT and Day1..Day31 (February has 28 days).
            Assert.Contains("<tr><td>Plant</td></tr>", site.Html);
            // Days 3 and 4 have no attendance row and render as empty cells, and days 7 to 31 give
            // the 25 trailing empty cells.
            Assert.Contains("<td>Asha</td><td>Ravi</td><td>Operator</td><td>R300</td><td>2</td><td>1</td><td>1</td><td>0</td><td>3.5</td>"
                + "<td>P</td><td>A</td><td></td><td></td><td>L</td><td>P</td>" + string.Concat(System.Linq.Enumerable.Repeat("<td></td>", 25)), site.Html);

            // The viewer shows one row of each table per page, and employees come ordered by code,
            // so R301 is on the second page.
            await site.Click("btnNext");
            Assert.Contains("<td>Bala</td><td>Kumar</td><td>Operator</td><td>R301</td><td>1</td><td>0</td><td>0</td><td>1</td><td>0</td><td>H</td>", site.Html);
            // Bala is present on day 28 and days 29 to 31 stay empty.
            Assert.Contains("<td>P</td><td></td><td></td><td></td><td>1</td></tr>", site.Html);
        }

        [Fact]
        public async Task A_month_with_no_attendance_gives_the_no_record_alert_and_closes()
        {
            // The month asked for has no attendance, so the page shows its alert and closes the
            // window before any table is drawn.
            Site site = await Site.SignedIn(Report(1, 1990, 0));
            Assert.Contains("alert('There is no record');window.close();", site.Html);
            Assert.DoesNotContain("<table", site.Html);
        }

        [Fact]
        public async Task Next_and_Last_move_the_page_label_and_set_the_buttons()
        {
            Site.Sql("INSERT INTO employee (employee_id, employee_code_id, employee_firstname) VALUES (310, 'N310', 'Chitra'), (311, 'N311', 'Dev'), (312, 'N312', 'Esha');"
                + "INSERT INTO attendance VALUES (310, '2002-03-01', 'P', 0), (311, '2002-03-01', 'P', 0), (312, '2002-03-01', 'P', 0);"
                + "INSERT INTO org_levels VALUES (290, 'Group Office', NULL)");
            // Three employees with attendance in the month give three pages; on the first, the
            // First button renders disabled.
            Site site = await Site.SignedIn(Report(3, 2002, 0));
            Assert.Contains("aspNetDisabled", site.Tag("btnFirst"));
            // Level 0 names no level, and the test expects the top level with the smallest id as
            // header; 290 lies below the 300 that the first test adds.
            Assert.Contains("<tr><td>Group Office</td></tr>", site.Html);

            await site.Click("btnNext");
            Assert.Equal("2/3", site.Text("lbltotal"));
            Assert.Contains("<td>Dev</td>", site.Html);
            Assert.DoesNotContain("aspNetDisabled", site.Tag("btnNext"));

            await site.Click("btnLast");
            Assert.Equal("3/3", site.Text("lbltotal"));
            Assert.Contains("<td>Esha</td>", site.Html);
            // On the last page Next shows the Nextd.gif image and Last is disabled, while Previous
            // is enabled again.
            Assert.Contains("Nextd.gif", site.Tag("btnNext"));
            Assert.Contains("aspNetDisabled", site.Tag("btnLast"));
            Assert.DoesNotContain("aspNetDisabled", site.Tag("btnPrevious"));
        }
    }
}
