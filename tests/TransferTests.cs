/*
 * Covers the transfer page: its labels and dropdown lists, the year-setting alert, search by
 * employee code, saving a transfer, and clearing the form. Each test signs in afresh, posts back
 * the page's controls, and then reads the HTML or counts rows in the database.
 */
using System;
using System.Threading.Tasks;
using Xunit;

namespace StaffTimeAttendance.Tests
{
    public class TransferTests
    {
        private const string Page = "Transactions/TA_UI/Transaction/TransferAdd.aspx";

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every one. ON CONFLICT DO
        /// NOTHING lets the repeated inserts pass, and the year settings are reset to one row for
        /// the current year so that GetYearsetting finds it.
        /// </summary>
        public TransferTests()
        {
            Site.Sql("INSERT INTO designation VALUES (400, 'Clerk'), (401, 'Supervisor') ON CONFLICT DO NOTHING;"
                + "INSERT INTO employee (employee_id, employee_code_id, employee_firstname, titleid) VALUES (400, 'T400', 'Farah', 400), (401, 'T401', 'Gopal', 400) ON CONFLICT DO NOTHING;"
                + "DELETE FROM yearsettings; INSERT INTO yearsettings (startyear, endyear) SELECT extract(year FROM now()), extract(year FROM now())");
        }

        [Fact]
        public async Task Opening_shows_the_lists_the_entry_date_and_the_alert_messages()
        {
            Site site = await Site.SignedIn(Page);
            Assert.Equal("Transfer", site.Text("lbl_Header"));
            Assert.Equal("Employee Id", site.Text("lbl_EmployeeId"));
            // The entry date starts with today in day/month/year form, followed by a space before
            // the time.
            Assert.StartsWith(DateTime.Now.ToString("dd/MM/yyyy "), site.Text("txtEntryDate"));
            // Each list renders its options with the id as value and the name as title.
            Assert.Contains("<option value=\"401\" title=\"Supervisor\">Supervisor</option>", site.Inner("ddl_Designation"));
            Assert.Contains("<option value=\"401\" title=\"Gopal\">Gopal</option>", site.Inner("ddl_ReportingTo"));
            Assert.Contains("<option value=\"400\" title=\"Farah\">Farah</option>", site.Inner("ddl_LeaveSancAuthority"));
            Assert.Contains("SetAlertMessages('Please fill in the details',", site.Html);
            Assert.Contains("src=\"../../../Scripts/AlertMessages.js\"", site.Html);
            Assert.DoesNotContain("Define the year setting", site.Html);
        }

        [Fact]
        public async Task Without_a_year_setting_covering_today_the_page_gives_the_alert()
        {
            // With no year setting left, GetYearsetting returns no row and the page gives its
            // alert.
            Site.Sql("DELETE FROM yearsettings");
            Site site = await Site.SignedIn(Page);
            Assert.Contains("alert('Define the year setting in Organization Settings')", site.Html);
        }

        [Fact]
        public async Task Search_fills_the_name_and_an_unknown_code_gives_the_message()
        {
            Site site = await Site.SignedIn(Page);
            // The search looks up the code through the employee table; T401 belongs to Gopal.
            await site.PostBack("btn_Search", new() { ["txt_EmployeeId"] = "T401" });
            Assert.Equal("Gopal", site.Text("txt_EmployeeName"));

            await site.PostBack("btn_Search", new() { ["txt_EmployeeId"] = "NOBODY" });
            Assert.Contains("alert('There is no record')", site.Html);
        }

        [Fact]
        public async Task Add_records_the_transfer_and_updates_the_employee_and_an_unknown_code_saves_nothing()
        {
            Site site = await Site.SignedIn(Page);
            await site.PostBack("btn_Save", new() { ["txt_EmployeeId"] = "T400", ["ddl_Designation"] = "401", ["ddl_ReportingTo"] = "401", ["ddl_LeaveSancAuthority"] = "401" });
            // count(*) comes back as a bigint, hence 1L; the entry date must lie within the last
            // hour, so it is the moment of saving.
            Assert.Equal(1L, Site.Sql("SELECT count(*) FROM transfer WHERE employee_id = 400 AND titleid = 401 AND reporting_to = 401 AND leave_sanction_authority = 401 AND entry_date > now() - interval '1 hour'"));
            // InsertTransfer's update copies the same three values onto the employee.
            Assert.Equal(1L, Site.Sql("SELECT count(*) FROM employee WHERE employee_id = 400 AND titleid = 401 AND reporting_to = 401 AND leave_sanction_authority = 401"));

            long transfers = (long)Site.Sql("SELECT count(*) FROM transfer");
            // No employee has the code NOBODY, so InsertTransfer inserts nothing and the count
            // stays unchanged.
            await site.PostBack("btn_Save", new() { ["txt_EmployeeId"] = "NOBODY" });
            Assert.Equal(transfers, Site.Sql("SELECT count(*) FROM transfer"));
            Assert.Contains("alert('Please fill in the details')", site.Html);

            // An entry date in year-first form is refused and no transfer is saved.
            await site.PostBack("btn_Save", new() { ["txt_EmployeeId"] = "T400", ["txtEntryDate"] = "2026-12-11" });
            Assert.Equal(transfers, Site.Sql("SELECT count(*) FROM transfer"));
            Assert.Contains("alert('Please enter a valid date and time')", site.Html);
        }

        [Fact]
        public async Task Clear_empties_the_form()
        {
            Site site = await Site.SignedIn(Page);
            await site.PostBack("btn_Search", new() { ["txt_EmployeeId"] = "T401", ["ddl_Designation"] = "401", ["ddl_ReportingTo"] = "401" });
            // btn_Back clears the code, the name and every dropdown choice, so no option stays
            // selected.
            await site.PostBack("btn_Back");
            Assert.Equal("", site.Text("txt_EmployeeId"));
            Assert.Equal("", site.Text("txt_EmployeeName"));
            Assert.DoesNotContain("selected=\"selected\"", site.Html);
        }
    }
}
