/*
 * Builds a monthly in/out attendance grid, one row per employee, and shows it in a Crystal Reports
 * viewer. Page_Load sets up the resource manager and culture, then calls LoadEmployeeInOutReport,
 * which reads the filters from the query string, stores a report header in session and fills a
 * table with summary counts and Day1 to Day31 codes. Only when that table has rows does Page_Load
 * bind the header and detail tables to EmployeeInOut.rpt. The First, Previous, Next and Last
 * handlers page through the viewer and keep the enabled state, images and "current/last" label of
 * the buttons in step. Page_Unload closes and disposes the report document at the end of each
 * request.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using NPOI.XWPF.UserModel;
using NPOI.HSSF.UserModel;
using System.Resources;
using System.IO.Compression;
using CrystalDecisions.Shared;
using System.Web.Hosting;
using System.Data.Odbc;
using System.Text;
using System.Net.Mail;
using System.Net.Mime;
using CrystalDecisions.CrystalReports.Engine;
using BusinessAccessLayer;

namespace StaffTimeAttendance.Reports
{
public partial class Reports_ReportViewer : Base.BasePage
{
    cls_Common objCommon = new cls_Common();
    /// <summary>
    /// A new report document is created for each page instance, and Page_Unload releases it.
    /// </summary>
    ReportDocument rptDoc = new ReportDocument();

    GetReports rptEmp = new GetReports();
    HeaderInformation hdrTable = new HeaderInformation();
    Rpt_Common rptcommon = new Rpt_Common();
    EmailConfiguration objEmailConfiguration = new EmailConfiguration();
    CrystalDecisions.Web.CrystalReportViewer rptview = new CrystalDecisions.Web.CrystalReportViewer();
    string Level = string.Empty;
    string employeeName = string.Empty;

    string empName = string.Empty;
    string empId = string.Empty;
    string CanteenReportType = string.Empty;
    private string Tags = "";
    private string strSwipOpt = "";
    private string strSwipeCard = "";
    private string strMaxDeviationHrs = string.Empty;
    private string strPunchType = string.Empty;

    string Gender=string.Empty;
    string ReportType = string.Empty;
    string TotalDays = string.Empty;
    string OverTimeReportType = string.Empty;
    string LeaveReportType = string.Empty;
    string SanctionType = string.Empty;
    string SummaryOrDetail = string.Empty;
    string strReportType = string.Empty;
    


    /// <summary>
    /// Starts as true and is cleared only when LoadEmployeeInOutReport finds no rows, which stops
    /// Page_Load from loading and binding the report.
    /// </summary>
    private bool blnCheckDataExits = true;
    DataSet dsEmp = new DataSet();
    DataSet dsOverTimewithAmount = new DataSet();
    string punchTypeValue = "All";
    DataTable dtDate = new DataTable();
    private string Dashboard = "";
    private string isPresent = "";
    private string Filters = string.Empty;
    private string strEmpAutoId = "0";
    private string strLeavePlanned = string.Empty;
    private string strLeaveWI = string.Empty;
    private string strLeaveWOI = string.Empty;
    private string MinExceptkHours = "";

    protected override void Page_Load(object sender, EventArgs e)
    {
        base.Page_Load(sender, e);
        // The resource manager must be created before LoadEmployeeInOutReport runs, because it
        // supplies the "no record" alert text.
        rm = new ResourceManager(Convert.ToString(Session["Session_ActiveLanguage"]), System.Reflection.Assembly.Load("App_GlobalResources"));
        ci = System.Threading.Thread.CurrentThread.CurrentCulture;
        ParentLevelid = Convert.ToInt32(Request.QueryString["ParentLevelId"]);
        LoadEmployeeInOutReport();
        // rptFileName and the bound tables are only set on the path where rows exist, so binding
        // is guarded by the flag.
        if (blnCheckDataExits)
        {
            rptDoc.Load(rptFileName);
            rptDoc.SetDataSource(dtHdr);
            rptDoc.SetDataSource(dtSource);
            rptViewer.ReportSource = rptDoc;
        }
    }

    /// <summary>
    /// Returns the header table that LoadEmployeeInOutReport stored under "reportHeader" in session
    /// just before this is called.
    /// </summary>
    private DataTable GetReportHeader()
    {
        return (DataTable)Session["reportHeader"];
    }

    protected void btnFirst_Click(object sender, EventArgs e)
    {
        CrystalDecisions.Web.ViewInfo rptViewInfo = rptViewer.ViewInfo;


        // The button states below compare the viewer's current page number with its last page
        // number.
        rptViewer.ShowFirstPage();

        // Three cases: a single page disables every button; a report of more than one page enables
        // only Next and Last; otherwise only First and Previous are enabled.
        if (rptViewInfo.LastPageNumber == rptViewInfo.PageNumber)
        {
            btnNext.Enabled = false;
            btnLast.Enabled = false;
            btnFirst.Enabled = false;
            btnPrevious.Enabled = false;
        }
        else if (rptViewInfo.LastPageNumber > 1)
        {
            btnNext.Enabled = true;
            btnLast.Enabled = true;
            btnFirst.Enabled = false;
            btnPrevious.Enabled = false;
        }
        else
        {
            btnNext.Enabled = false;
            btnLast.Enabled = false;
            btnFirst.Enabled = true;
            btnPrevious.Enabled = true;
        }
        // Shows position as "current/last", for example "1/5" on the first of five pages.
        lbltotal.Text = Convert.ToString(rptViewInfo.PageNumber) + "/" + Convert.ToString(rptViewInfo.LastPageNumber);
    }

    protected void btnPrevious_Click(object sender, EventArgs e)
    {
        CrystalDecisions.Web.ViewInfo rptViewInfo = rptViewer.ViewInfo;

        rptViewer.ShowPreviousPage();
        // Reaching the last page disables forward movement. Any other page enables all four
        // buttons and restores the active Next and Last images that the Next or Last handlers may
        // have swapped to their dimmed versions.
        if (rptViewInfo.LastPageNumber == rptViewInfo.PageNumber)
        {
            btnNext.Enabled = false;
            btnLast.Enabled = false;
            btnFirst.Enabled = true;
            btnPrevious.Enabled = true;
        }
        else
        {
            btnNext.Enabled = true;
            btnLast.Enabled = true;
            btnFirst.Enabled = true;
            btnPrevious.Enabled = true;
            btnNext.ImageUrl = "../aspnet_client/system_web/2_0_50727/CrystalReportWebFormViewer3/Images/ToolBar/Next.gif";
            btnLast.ImageUrl = "../aspnet_client/system_web/2_0_50727/CrystalReportWebFormViewer3/Images/ToolBar/Last.gif";
        }
        lbltotal.Text = Convert.ToString(rptViewInfo.PageNumber) + "/" + Convert.ToString(rptViewInfo.LastPageNumber);
    }

    protected void btnNext_Click(object sender, EventArgs e)
    {
        CrystalDecisions.Web.ViewInfo rptViewInfo = rptViewer.ViewInfo;

        rptViewer.ShowNextPage();

        // On the last page, forward buttons are disabled and switched to the dimmed "d" images;
        // btnPrevious_Click switches them back.
        if (rptViewInfo.LastPageNumber == rptViewInfo.PageNumber)
        {
            btnNext.Enabled = false;
            btnLast.Enabled = false;
            btnFirst.Enabled = true;
            btnPrevious.Enabled = true;

            btnNext.ImageUrl = "../aspnet_client/system_web/2_0_50727/CrystalReportWebFormViewer3/Images/ToolBar/Nextd.gif";
            btnLast.ImageUrl = "../aspnet_client/system_web/2_0_50727/CrystalReportWebFormViewer3/Images/ToolBar/Lastd.gif";
        }
        else
        {
            btnNext.Enabled = true;
            btnLast.Enabled = true;
            btnFirst.Enabled = true;
            btnPrevious.Enabled = true;
        }
        lbltotal.Text = Convert.ToString(rptViewInfo.PageNumber) + "/" + Convert.ToString(rptViewInfo.LastPageNumber);

    }

    protected void btnLast_Click(object sender, EventArgs e)
    {
        CrystalDecisions.Web.ViewInfo rptViewInfo = rptViewer.ViewInfo;

        rptViewer.ShowLastPage();
        // Same end-of-report handling as btnNext_Click: dim and disable Next and Last while
        // leaving First and Previous usable.
        if (rptViewInfo.LastPageNumber == rptViewInfo.PageNumber)
        {
            btnNext.ImageUrl = "../aspnet_client/system_web/2_0_50727/CrystalReportWebFormViewer3/Images/ToolBar/Nextd.gif";
            btnLast.ImageUrl = "../aspnet_client/system_web/2_0_50727/CrystalReportWebFormViewer3/Images/ToolBar/Lastd.gif";
            btnNext.Enabled = false;
            btnLast.Enabled = false;
            btnFirst.Enabled = true;
            btnPrevious.Enabled = true;
        }
        lbltotal.Text = Convert.ToString(rptViewInfo.PageNumber) + "/" + Convert.ToString(rptViewInfo.LastPageNumber);
    }

    protected void rptViewer_Init(object sender, EventArgs e)
    {
        // Only on the first request does the viewer open at page one, so First and Previous start
        // disabled and dimmed; on postbacks the click handlers manage the state.
        if (!IsPostBack)
        {
            CrystalDecisions.Web.ViewInfo rptViewInfo = rptViewer.ViewInfo;
            int totalPageCount = rptViewInfo.LastPageNumber;

            btnFirst.Enabled = false;
            btnPrevious.Enabled = false;


            btnFirst.ImageUrl = "../aspnet_client/system_web/2_0_50727/CrystalReportWebFormViewer3/Images/ToolBar/Firstd.gif";
            btnPrevious.ImageUrl = "../aspnet_client/system_web/2_0_50727/CrystalReportWebFormViewer3/Images/ToolBar/Prevd.gif";


        }
    }
    protected void rptViewer_Navigate(object source, CrystalDecisions.Web.NavigateEventArgs e)
    {
    }
    protected void Page_Unload(object sender, EventArgs e)
    {
        // After disposal the field is set to null, so this guard skips the release on any later
        // call.
        if (rptDoc != null)
        {
            rptDoc.Close();
            rptDoc.Clone();
            rptDoc.Dispose();
            rptDoc = null;
        }
    }
    /// <summary>
    /// Builds the detail table for the report and sets dtHdr, dtSource, rptHeader and rptFileName,
    /// or sets blnCheckDataExits to false and shows an alert when no employee rows come back.
    /// </summary>
    public void LoadEmployeeInOutReport()
    {

        string strEmp = string.Empty;
        string empType = string.Empty;
        DataSet dsTotalWorkingDays = rptEmp.SelectTotalWorkingDays(Convert.ToString(Request.QueryString["dtMonth"]), Convert.ToString(Request.QueryString["dtYear"]));
        if (dsTotalWorkingDays != null && dsTotalWorkingDays.Tables.Count > 0 && dsTotalWorkingDays.Tables[0].Rows.Count > 0 && dsTotalWorkingDays.Tables[0].Rows[0]["TotalWokingDays"] != System.DBNull.Value)
        {
            int countLogDates = Convert.ToInt32(dsTotalWorkingDays.Tables[0].Rows[0]["TotalWokingDays"]);
        }

        DataTable dt = new DataTable();

        string empName = string.Empty;
        string empId = string.Empty;
        empName = Convert.ToString(Request.QueryString["EmpName"]);
        empId = Convert.ToString(Request.QueryString["empid"]);

        // A category of "-Select-" or an empty string means no filter, so an empty string is
        // passed on; the employee type below follows the same rule.
        if (Convert.ToString(Request.QueryString["EmpCategory"]) != "-Select-" && Convert.ToString(Request.QueryString["EmpCategory"]) != "")
        {
            strEmp = Convert.ToString(Request.QueryString["EmpCategory"]);
        }
        else
        {
            strEmp = string.Empty;
        }

        if (Convert.ToString(Request.QueryString["EmpType"]) != "-Select-" && Convert.ToString(Request.QueryString["EmpType"]) != "")
        {
            empType = Convert.ToString(Request.QueryString["EmpType"]);
        }
        else
        {
            empType = string.Empty;
        }

        // Single quotes in the name are doubled before the name is passed to the data layer
        // queries.
        string employeeName = Convert.ToString(Request.QueryString["EmpName"]).Replace("'", "''");
        string strMonth = Convert.ToString(Request.QueryString["dtMonth"]);
        string strYear = Convert.ToString(Request.QueryString["dtYear"]);
        Int16 ParentLevelid = Convert.ToInt16(Request.QueryString["ParentLevelId"]);


        Session["parentLevelId"] = null;
        DataSet dsParentId; 
        // A ParentLevelId of zero, or one missing from the query string, is replaced with the
        // minimum level ID from getMinLevel when that value is not DBNull.
        if (ParentLevelid == 0)
        {
            dsParentId = rptEmp.getMinLevel();
            if (dsParentId.Tables[0].Rows.Count > 0)
            {
                if (dsParentId.Tables[0].Rows[0]["minID"] != System.DBNull.Value)
                    ParentLevelid = Convert.ToInt16(dsParentId.Tables[0].Rows[0]["minID"]);
            }
        }
        int ParentLevel = 0;
        org_levelsEventData objorg_Levels = new org_levelsEventData();
        objorg_Levels.GetOrgParentLevels_FromID(ParentLevelid);
        DataSet dsOrgParentLevels = objorg_Levels.GetOrgParentLevels();
        // The levelID of the first org parent level row is the value used to look up the report
        // header.
        if (dsOrgParentLevels.Tables[0].Rows.Count > 0)
        {
            ParentLevel = Convert.ToInt16(dsOrgParentLevels.Tables[0].Rows[0]["levelID"]);
        }
        DataTable dtHeader = new DataTable();
        // When no level could be resolved, an empty header table is stored, so GetReportHeader
        // still returns a table rather than a stale session value.
        if (ParentLevelid != 0)
        {

            dtHeader = rptEmp.getHeader(ParentLevel);
            Session["reportHeader"] = dtHeader;
        }
        else
        {


            Session["reportHeader"] = dtHeader;
        }
        Session["parentLevelId"] = null;

        // Column names must match the fields that EmployeeInOut.rpt expects. All columns are
        // untyped, so numeric counts are stored as strings.
        DataTable dtSource = new DataTable();
        DataColumn dcName = new DataColumn();
        dcName.ColumnName = "Name";
        dtSource.Columns.Add(dcName);

        DataColumn dcFatherName = new DataColumn();
        dcFatherName.ColumnName = "FatherName";
        dtSource.Columns.Add(dcFatherName);

        DataColumn dcDesignation = new DataColumn();
        dcDesignation.ColumnName = "Designation";
        dtSource.Columns.Add(dcDesignation);

        DataColumn dcTorrania = new DataColumn();
        dcTorrania.ColumnName = "Employee_Code_Id";
        dtSource.Columns.Add(dcTorrania);

        DataColumn dcPresent = new DataColumn();
        dcPresent.ColumnName = "Present";
        dtSource.Columns.Add(dcPresent);

        DataColumn dcAbsent = new DataColumn();
        dcAbsent.ColumnName = "Absent";
        dtSource.Columns.Add(dcAbsent);

        DataColumn dcLeave = new DataColumn();
        dcLeave.ColumnName = "Leave";
        dtSource.Columns.Add(dcLeave);

        DataColumn dcHoliday = new DataColumn();
        dcHoliday.ColumnName = "Holiday";
        dtSource.Columns.Add(dcHoliday);

        DataColumn dcTotalOT = new DataColumn();
        dcTotalOT.ColumnName = "TotalOT";
        dtSource.Columns.Add(dcTotalOT);

        // There is always room for 31 days; in shorter months the trailing Day columns are left
        // blank.
        for (int i = 1; i <= 31; i++)
        {
            DataColumn dcDay = new DataColumn();
            dcDay.ColumnName = "Day" + i;
            dtSource.Columns.Add(dcDay);
        }

        DataSet dsEmpList = rptEmp.SelectInOutEmployee(strMonth, strYear, empId, employeeName, Level, strEmp, empType, Convert.ToString(this.Session["UserGroupName"]), Convert.ToString(this.Session["GradeLevel"]),strSwipeCard);

        if (dsEmpList.Tables[0].Rows.Count > 0)
        {
            for (int count = 0; count < dsEmpList.Tables[0].Rows.Count; count++)
            {
                DataRow drEachRowEmp = dtSource.NewRow();

                // SelectInOut is called once per listed employee. Tables[1] holds the summary
                // counts and Tables[0] holds one row per logged date.
                DataSet dsEmpInOut = rptEmp.SelectInOut(strMonth, strYear, Convert.ToString(dsEmpList.Tables[0].Rows[count]["Employee_code_id"]), employeeName, Level, strEmp, empType);

                if (dsEmpInOut.Tables.Count > 0)
                {
                    if (dsEmpInOut.Tables[1] != null && dsEmpInOut.Tables[1].Rows.Count > 0)
                    {
                        // Each DBNull summary value becomes 0, so the report never receives an
                        // empty count.
                        if (dsEmpInOut.Tables[1].Rows[0]["Present"] != System.DBNull.Value) drEachRowEmp["Present"] = Convert.ToString(dsEmpInOut.Tables[1].Rows[0]["Present"]); else drEachRowEmp["Present"] = 0;
                        if (dsEmpInOut.Tables[1].Rows[0]["Absent"] != System.DBNull.Value) drEachRowEmp["Absent"] = Convert.ToString(dsEmpInOut.Tables[1].Rows[0]["Absent"]); else drEachRowEmp["Absent"] = 0;
                        if (dsEmpInOut.Tables[1].Rows[0]["Leave"] != System.DBNull.Value) drEachRowEmp["Leave"] = Convert.ToString(dsEmpInOut.Tables[1].Rows[0]["Leave"]); else drEachRowEmp["Leave"] = 0;
                        if (dsEmpInOut.Tables[1].Rows[0]["Holiday"] != System.DBNull.Value) drEachRowEmp["Holiday"] = Convert.ToString(dsEmpInOut.Tables[1].Rows[0]["Holiday"]); else drEachRowEmp["Holiday"] = 0;
                        if (dsEmpInOut.Tables[1].Rows[0]["TotalOT"] != System.DBNull.Value) drEachRowEmp["TotalOT"] = Convert.ToString(dsEmpInOut.Tables[1].Rows[0]["TotalOT"]); else drEachRowEmp["TotalOT"] = 0;
                    }
                    // An employee with no daily rows is not added to the report, even if summary
                    // counts were filled in above.
                    if (dsEmpInOut.Tables[0].Rows.Count > 0)
                    {
                        drEachRowEmp["Name"] = Convert.ToString(dsEmpInOut.Tables[0].Rows[0]["EmpName"]);
                        drEachRowEmp["FatherName"] = Convert.ToString(dsEmpInOut.Tables[0].Rows[0]["Father_Name"]);
                        drEachRowEmp["Designation"] = Convert.ToString(dsEmpInOut.Tables[0].Rows[0]["Designation"]);
                        drEachRowEmp["Employee_Code_Id"] = Convert.ToString(dsEmpInOut.Tables[0].Rows[0]["Employee_Code_Id"]);
                        DateTime firstDate = Convert.ToDateTime(dsEmpInOut.Tables[0].Rows[0]["date"]);
                        // Moves the first row's date back to the 1st of its month; for example, a
                        // row dated the 17th subtracts 16 days. One month later, minus one day,
                        // gives the month's last day, such as the 30th in a 30-day month.
                        firstDate = firstDate.AddDays(-1 * (firstDate.Day - 1));
                        DateTime lastDate = firstDate.AddMonths(1).AddDays(-1);

                        for (DateTime start = firstDate; start <= lastDate; start = start.AddDays(1))
                        {
                            // Each calendar day with no logged row gets a blank Attendance row, so
                            // the sorted table has one row per date and row position matches day
                            // of month.
                            dsEmpInOut.Tables[0].DefaultView.RowFilter = "date='" + start + "'";
                            if (dsEmpInOut.Tables[0].DefaultView.Count == 0)
                            {
                                DataRow drNewRowdate = dsEmpInOut.Tables[0].NewRow();
                                drNewRowdate["Date"] = start;
                                drNewRowdate["Attendance"] = "";
                                dsEmpInOut.Tables[0].Rows.Add(drNewRowdate);
                            }
                        }

                        // The filter must be cleared before sorting, or the view would hold only
                        // the last filtered day.
                        dsEmpInOut.Tables[0].DefaultView.RowFilter = "1=1";
                        DataView dview = dsEmpInOut.Tables[0].DefaultView;
                        dview.Sort = "date";
                        // The old table is removed before the sorted copy is added because a
                        // DataSet cannot hold two tables with the same name; the copy keeps the
                        // name "Table" that the following lookup depends on.
                        dsEmpInOut.Tables.Remove("Table");
                        dsEmpInOut.Tables.Add(dview.ToTable());
                        for (int day = 1; day <= 31; day++)
                        {
                            // Day N is read from the (N-1)th sorted row; days past the end of the
                            // table get an empty string.
                            if (day <= dsEmpInOut.Tables["Table"].Rows.Count)
                            {
                                drEachRowEmp["Day" + day] = Convert.ToString(dsEmpInOut.Tables["Table"].Rows[day - 1]["Attendance"]).Trim();

                            }
                            else
                            {
                                drEachRowEmp["Day" + day] = "";

                            }
                        }
                        dtSource.Rows.Add(drEachRowEmp);
                    }
                }
            }
        }



        if (dtSource.Rows.Count == 0)
        {
            blnCheckDataExits = false;
            MessagewithClose(rm.GetString("Alert_Thereisnorecord", ci));
            return;
        }
        else
        {
            // Every row gets an integer Link value of 1 before the table is handed to the report.
            DataColumn colLink = new DataColumn("Link", System.Type.GetType("System.Int32"));
            dtSource.Columns.Add(colLink);

            for (int i = 0; i < dtSource.Rows.Count; i++)
            {
                dtSource.Rows[i]["Link"] = 1;
            }
            // The table name is set to "Table" before binding.
            dtSource.TableName = "Table";

            rptFileName = Server.MapPath("EmployeeInOut.rpt");

        }
        // The header comes back from session rather than from the local dtHeader, which is scoped
        // to the earlier block; rptHeader is given the empty table created at the start of the
        // method.
        DataTable header = GetReportHeader();           
        this.dtHdr  = header;
        this.dtSource = dtSource;
        this.rptHeader = dt;

    }
}
}
