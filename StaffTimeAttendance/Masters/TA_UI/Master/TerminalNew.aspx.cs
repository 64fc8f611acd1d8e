/*
 * Sets up the terminal master page's access check, menu, breadcrumb and localized labels on each
 * request. On the first request only, it calls CheckPages(10) and objCommon.menu("Device", "224").
 * Page_Load then builds a ResourceManager from the session's language base name, points the
 * breadcrumb at the session's site-map provider, and has LoadStrings fill three labels for the
 * thread's current culture.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Globalization;
using System.Threading;
using System.Resources;
using BusinessAccessLayer;
using System.Reflection;

public partial class Masters_TA_UI_Master_TerminalNew : Base.BasePage, IRequiresSessionState
{

    #region "Variable declaration."

    cls_Common objCommon = new cls_Common();

    #endregion

    protected Label lbl_HeaderTerminal1;
    protected SiteMapPath site;
    protected Label lbl_TerminalDataType;
    protected Label lbl_TerminalMaster;

    /// <summary>
    /// Rebuilt on every request in Page_Load, so it is always assigned before LoadStrings reads it.
    /// </summary>
    ResourceManager rm;

    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((System.Web.Profile.DefaultProfile)(base.Context.Profile));
        }
    }

    protected ASP.global_asax ApplicationInstance
    {
        get
        {
            return ((ASP.global_asax)(base.Context.ApplicationInstance));
        }
    }

    /// <summary>
    /// This Method helps in loading the page body.
    /// </summary>
    protected override void Page_Load(object sender, EventArgs e)
    {
        base.Page_Load(sender, e);
        // Postbacks skip CheckPages and the menu setup but still re-localize the labels below.
        if (Page.IsPostBack == false)
        {
            CheckPages(10);
            objCommon.menu("Device", "224");
        }

        CultureInfo ci;
        string sourcestring;

        //Localization.
        sourcestring = Convert.ToString(Session["Session_ActiveLanguage"]);
        // The session value is the resource base name, so the label language follows the user's
        // session.
        rm = new ResourceManager(sourcestring, Assembly.Load("App_GlobalResources"));
        ci = System.Threading.Thread.CurrentThread.CurrentCulture;
        site.SiteMapProvider = Convert.ToString(Session["SiteMapProvider"]);
        LoadStrings(ci);
    }

    private void LoadStrings(CultureInfo ci)
    {
        // The header and the master label share one resource key, so they always show the same
        // text.
        lbl_HeaderTerminal1.Text = rm.GetString("Masters_Terminal_TerminalMaster", ci);
        lbl_TerminalDataType.Text = rm.GetString("Masters_Terminal_TerminalDataType", ci);
        lbl_TerminalMaster.Text = rm.GetString("Masters_Terminal_TerminalMaster", ci);
    }

    
}
