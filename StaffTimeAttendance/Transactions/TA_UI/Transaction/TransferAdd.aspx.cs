/*
 * Records an employee transfer through a web form. On the first request it loads the user's
 * rights, fills labels from a resource set named by the session language, and prefills the entry
 * date and time. It also binds the designation, reporting-to and leave sanction authority lists,
 * registers the localized client alert texts, and reads the year range. On later postbacks, Search
 * finds the employee's first name by code, and Save parses the entry date with the same format and
 * passes the code and three selected list values to InsertTransfer. The rm and ci fields are
 * rebuilt in Page_Load on every request, so the button handlers can rely on them.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using System.Data;
using System.Resources;
using System.Globalization;
using System.Threading;
using System.Data.SqlClient;
using AjaxControlToolkit;
using DevExpress.Web;
using DevExpress.Web.Data;
using BusinessAccessLayer;
public partial class Transactions_TA_UI_Transaction_TransferAdd : Base.BasePage,System.Web.SessionState.IRequiresSessionState
{
    Cls_CheckUser objCheckUser = new Cls_CheckUser();
    private DataSet ds_Checkuser = new DataSet();
    EmployeeEventData objEmployee = new EmployeeEventData();
    LeaveApplicationEventData objLeaveHolidays = new LeaveApplicationEventData();
    cls_Common objClassCommon = new cls_Common();
    DataSet dsLeaveHolidays = new DataSet();
    private DataSet ds_Year = new DataSet();
    string source_Language;
    /// <summary>
    /// Created per request in Page_Load and read by every handler and helper that shows text, so it
    /// must not be used before Page_Load has run.
    /// </summary>
    ResourceManager rm;
    CultureInfo ci;
    int StartYear;
    int EndYear;
    int iLeaveApplication_Id;
    LeaveApplicationEventData objLeaveApplicationEventData = new LeaveApplicationEventData();
    PermissionEventData objPermissionEventData = new PermissionEventData();
    DataSet dsEmailIdOfSanctionAuthority = new DataSet();
    DataSet ds_EmailIdOfReportingTo = new DataSet();
    DataSet ds_EmployeeDetails = new DataSet();
    int iEmployeeID, YearSettingID;
    string strReason = string.Empty;
    string strEmailIdReportingTo;
    string gstrDateFormat;
    string gstrTimeFormat;
    DataSet dsEmployeeGroup = new DataSet();
    string strlevelName, strStatusType;
    bool blnCheckEmail;
    int payrollConfig;

    protected SiteMapPath site;
    protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
    protected TextBox txtEntryDate;
    protected TextBox txt_EmployeeId;
    protected TextBox txt_EmployeeName;
    protected Label lbl_Header;
    protected Label lbl_EmployeeName;
    protected Label lbl_EmployeeId;
    protected Label lbl_IndicatesMandatoryFields;
    protected LinkButton btn_Search;
    protected LinkButton btn_Back;
    protected LinkButton btn_Save;
    protected DropDownList ddl_Designation;
    protected DropDownList ddl_ReportingTo;
    protected DropDownList ddl_LeaveSancAuthority;

protected override void Page_Load(object sender, EventArgs e)
    {
        base.Page_Load(sender, e);
        // The session's active language value is used directly as the base name of the resource
        // set loaded from App_GlobalResources.
        source_Language = Convert.ToString(Session["Session_ActiveLanguage"]);
        rm = new ResourceManager(source_Language, System.Reflection.Assembly.Load("App_GlobalResources"));
        // The thread's current culture drives both the resource lookups and the parsing of the
        // entry date in btn_Save_Click.
        ci
            = System.Threading.Thread.CurrentThread.CurrentCulture;

        site.SiteMapProvider = Convert.ToString(Session["SiteMapProvider"]); 
        // Passes the session's input date format to client script through the hidden field on
        // every request, postbacks included.
        Hidden1.Value = Convert.ToString(Session["IDateFormat"]);
        // Binding and prefilling happen only on the first request, so a postback does not rebind
        // the lists and lose the user's selections.
        if (!Page.IsPostBack)
        {
            base.CheckPages(0);
            objClassCommon.menu("LeaveTransaction", "22");
            UserRights();
            LoadStrings(ci);
            // The format is MDateFormat plus " HH:mm:ss tt", which btn_Save_Click parses back
            // exactly. The hour is 24-hour even with tt, so 2:05:09 in the afternoon renders as
            // "14:05:09 PM".
            txtEntryDate.Text = DateTime.Now.ToString(Convert.ToString(Session["MDateFormat"]) + " HH:mm:ss tt");
            BindDesignation();
            BindReportingToApprovalAuthority();

            string strScript = "<script language='javascript'>";
            strScript = strScript + "MaxLengthh('" + rm.GetString("Alert_MaximumLengthis", ci) + "');";
            strScript = strScript + "SetAlertMessages('" + rm.GetString("Alert_FillDetails", ci) + "','" + rm.GetString("Alert_FillFromToDate", ci) + "');";
            // The sixteen messages are positional arguments, so their order must match the client
            // function's parameters; reordering them changes which text each check shows.
            strScript = strScript + "SetAlertCheckDate('" + rm.GetString("Alert_Validmonthdatefourdigit", ci)
                                    + "','" + rm.GetString("Alert_Validdatemonthfourdigit", ci)  + "','"
                                    + rm.GetString("Alert_Invalidyearentry", ci) + "','" + rm.GetString("Alert_Invalidmonthentry", ci)
                                    + "','" + rm.GetString("Alert_Invaliddateentry", ci) + "','" + rm.GetString("Alert_IncorrectdateformatDDMONYYYY", ci)
                                    + "','" + rm.GetString("Alert_Entertime", ci) + "','" + rm.GetString("Alert_Invalidvalueforhours", ci)
                                    + "','" + rm.GetString("Alert_Invalidvalueforminites", ci)
                                    + "','" + rm.GetString("Alert_Invalidtimeformat1", ci) + "','" + rm.GetString("Alert_PleaseentervalidDateandTime", ci)
                                    + "','" + rm.GetString("Alert_ValiddatemonthMMDDYYHHMM", ci) + "','" + rm.GetString("Alert_ValiddatemonthMMDDYYHHMMTT", ci)
                                    + "','" + rm.GetString("Alert_PleaseentervalidDateandTime", ci) + "','" + rm.GetString("Alert_Invalidvalueforhours", ci)
                                    + "','" + rm.GetString("Alert_Invalidvalueforminites", ci)
                                    + "');";
            strScript = strScript + "</script>";
            Page.RegisterStartupScript("SetAlertMessages", strScript);
            // Only the first row of the first table is read. The id is kept in ViewState because
            // StartYear and EndYear live only for this request's page instance.
            ds_Year = objClassCommon.GetYearsetting();
            if (ds_Year.Tables[0].Rows.Count > 0)
            {
                StartYear = Convert.ToInt32(ds_Year.Tables[0].Rows[0]["StartYear"]);
                EndYear = Convert.ToInt32(ds_Year.Tables[0].Rows[0]["EndYear"]);
                ViewState["YearSettings_Id"] = Convert.ToString(ds_Year.Tables[0].Rows[0]["YearSettings_Id"]);
                ds_Year.Dispose();
            }
            else
            {
                // With no year setting defined, the page alerts and sends the browser to the year
                // setting page, using location.replace so Back does not return here.
                string strScript1 = "<script language='javascript'>";
                strScript1 = strScript1 + "alert('" + rm.GetString("Msg_DefineYearSettinginOrganizationSettings", ci) + "');location.replace('../Organization Settings/Organization_YearSetting.aspx')";
                strScript1 = strScript1 + "</script>";
                Page.RegisterStartupScript("AlertLeavePolicyYear", strScript1);
                return;
            }
            
        }
    }
    protected void btn_Search_Click(object sender, EventArgs e)
    {
        // The code is trimmed before lookup. Only the first matching row's first name is shown; no
        // match raises the no-record alert and leaves the name box unchanged.
        ds_EmployeeDetails = objEmployee.SelectEmployeeByCode(txt_EmployeeId.Text.Trim());
        if (ds_EmployeeDetails.Tables[0].Rows.Count > 0)
            txt_EmployeeName.Text = Convert.ToString(ds_EmployeeDetails.Tables[0].Rows[0]["Employee_FirstName"]);
        else
            ShowAlert(rm.GetString("Alert_Thereisnorecord", ci));
    }

protected void btn_Save_Click(object sender, EventArgs e)
    {
        DateTime entryDate;
        // Parsing uses the same format and culture as the prefill in Page_Load; text that does not
        // match exactly stops here before any insert.
        if (!DateTime.TryParseExact(txtEntryDate.Text, Convert.ToString(Session["MDateFormat"]) + " HH:mm:ss tt", ci, DateTimeStyles.None, out entryDate))
        {
            ShowAlert(rm.GetString("Alert_PleaseentervalidDateandTime", ci));
            return;
        }
        // A return of zero is treated as failure and reported with the fill-details message; any
        // other value completes silently.
        if (objEmployee.InsertTransfer(txt_EmployeeId.Text.Trim(), ddl_Designation.SelectedValue, ddl_ReportingTo.SelectedValue, ddl_LeaveSancAuthority.SelectedValue, entryDate) == 0)
            ShowAlert(rm.GetString("Alert_FillDetails", ci));
    }

    protected void btn_Back_Click(object sender, EventArgs e)
{
        // Despite its name, this button only resets the form in place and does not navigate;
        // ClearSelection leaves each list showing its first item.
        txt_EmployeeId.Text = string.Empty;
        txt_EmployeeName.Text = string.Empty;
        ddl_Designation.ClearSelection();
        ddl_ReportingTo.ClearSelection();
        ddl_LeaveSancAuthority.ClearSelection();
}

    private void ShowAlert(string message)
    {
        // Every alert uses the key "Alert", so when two alerts are raised in one request, only the
        // first registered script reaches the page.
        Page.RegisterStartupScript("Alert", "<script language='javascript'>alert('" + message + "');</script>");
    }

    /// <summary>
    /// Validates the User Rights
    /// </summary>
    private void UserRights()
    {//  Checks the Validity of User 
        // The rights are read for the same id passed to the menu call in Page_Load, together with
        // the session's user group, and are kept in ds_Checkuser.
        ds_Checkuser = objCheckUser.checkRights(22, Convert.ToInt32(Session["userGroup_Id"]), "");
    }
    #region FillLabels
    ///<summary>
    /// LoadStrings will fill the labels for the given culture.
    ///</summary>
    /// <param name="ci"> The culture used to read the resource strings</param>
    private void LoadStrings(CultureInfo ci)
    {
     
        // The header text is fixed rather than read from resources, and the search button gets
        // spacing only, with no caption.
        lbl_Header.Text = "Transfer";

        lbl_EmployeeName.Text = rm.GetString("email_EmployeeName", ci);
        lbl_EmployeeId.Text = rm.GetString("email_EmployeeId", ci);

        btn_Search.Text = "&nbsp;&nbsp;";
        btn_Back.Text = "&nbsp;&nbsp;" + rm.GetString("btn_Clear", ci);
        btn_Save.Text = "&nbsp;&nbsp;" + rm.GetString("btn_Add", ci);

        lbl_IndicatesMandatoryFields.Text = rm.GetString("IndicatesMandatoryFields", ci);
    }
    #endregion

    #region Reporting
    /// <summary>
    /// This will fill the Reporting to Approval authority to and respective dropdownlists.
    /// </summary>
    private void BindReportingToApprovalAuthority()
    {
        // One dataset feeds both lists, so they always hold identical items. A null or empty
        // result leaves both unbound, but tooltips are still applied to any items they already
        // hold.
        DataSet ds = objEmployee.SelectReportingPersonReport();
        if (ds != null)
        {
            if (ds.Tables[0].Rows.Count > 0)
            {
                ddl_ReportingTo.DataSource = ds;
                ddl_ReportingTo.DataTextField = "Employee_FirstName";
                ddl_ReportingTo.DataValueField = "Employee_Id";
                ddl_ReportingTo.DataBind();

                ddl_LeaveSancAuthority.DataSource = ds;
                ddl_LeaveSancAuthority.DataTextField = "Employee_FirstName";
                ddl_LeaveSancAuthority.DataValueField = "Employee_Id";
                ddl_LeaveSancAuthority.DataBind();
            }
        }
        BindTooltip(ddl_LeaveSancAuthority);
        BindTooltip(ddl_ReportingTo);
    }
    /// <summary>
    /// To Bind tool tip for dropdowns
    /// </summary>
    /// <param name="ddl"></param>
    private void BindTooltip(DropDownList ddl)
    {
        foreach (ListItem item in ddl.Items)
        {
            // Setting title to the item text lets the full name show on hover when the list is too
            // narrow to display it.
            item.Attributes.Add("title", item.Text);
        }
    }
    #endregion
    #region Designation
    /// <summary>
    /// To Populate all the designations
    /// </summary>
    private void BindDesignation()
    {
        // The items are copied into the list by DataBind, so disposing the dataset afterwards does
        // not empty the list.
        DataSet ds = objEmployee.select_CommonDesignation();
        if (ds != null)
        {
            if (ds.Tables[0].Rows.Count > 0)
            {
                ddl_Designation.DataSource = ds;
                ddl_Designation.DataTextField = "TitleName";
                ddl_Designation.DataValueField = "TitleId";
                ddl_Designation.DataBind();
            }
            ds.Dispose();
        }
        foreach (ListItem item in ddl_Designation.Items)
        {
            item.Attributes.Add("title", item.Text);
        }
        BindTooltip(ddl_Designation);
    }

#endregion
}
