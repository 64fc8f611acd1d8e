/*
 * Holds the report viewer page's state as instance fields on a partial class derived from
 * Base.BasePage: data tables for report content and headers, a resource manager and culture, and
 * integer and string settings. None of these fields is static, so each request's page instance
 * starts with fresh defaults.
 */
namespace StaffTimeAttendance.Reports
{
    using BusinessAccessLayer;
    using System.Data;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using NPOI.XSSF.UserModel;
    using NPOI.HSSF.UserModel;


    public partial class Reports_ReportViewer : Base.BasePage
    {
        /// <summary>
        /// These tables are public, so code holding the page can reach them; each starts null until
        /// assigned.
        /// </summary>
        public DataTable dtHdr ;
        public DataTable dtSource ;
        public DataTable dtSource1 ;
        public DataTable dtSourceDetails ;
        public DataTable rptHeader;
        public DataTable rptHeaderLabels;
        public DataTable dtMovShiftNotAllocated;
        public DataTable dtSourceShift;
        
        public DataTable dtMontlyAttendance2;

        /// <summary>
        /// The resource manager and culture also start null.
        /// </summary>
        System.Resources.ResourceManager rm;

        System.Globalization.CultureInfo ci;
        int shft = 0;
        int rptType = 0;
        int ContAbsentDays = 0;
        int YrSettingID = 0;
        int absentType = 0;
        int EmployeeCategory = 0;
        int EmployeeType = 0;
        int NoOfDays = 0;
        int Designation = 0;
        int AllSwipesReportType = 0;
        int RawDataDashboard = 0;
        int ProcessType = 0;
        string rptFileName = "";
        /// <summary>
        /// With no initializer, this instance field starts at zero like the explicitly zeroed ints
        /// above, while the strings below start null.
        /// </summary>
        int ParentLevelid;
        string dtFrom;
        string dtTo;
        string UserGroupName;
        string GradeLevel;
        /// <summary>
        /// Each of these strings starts null.
        /// </summary>
        string ReportName, Normal, Status, LeaveType, MinWorkHours, EmpStatus,TableDescription,Operation,MonthClosureId,YearSettingsId,DeviceId,dtIntime,dtOutTime;
        int MonthlydataLoading=0;
        int chkunplan = 0;
        public DataTable dtMonthName;
    }
}
