using System;
using System.Configuration;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using BusinessAccessLayer;

namespace StaffTimeAttendance
{
    /// <summary>
    /// Signs a user in: sets the session keys that the pages read, from the user's group and from Web.config,
    /// and returns to the page that was asked for, if it is on this site.
    /// </summary>
    public class Login : Page
    {
        protected TextBox txtUserName;
        protected TextBox txtPassword;
        protected Label lblMessage;

        protected void btnLogin_Click(object sender, EventArgs e)
        {
            // The user name is trimmed but the password is passed exactly as typed. An empty first
            // table means no user matched.
            DataSet ds = new Cls_CheckUser().checkLogin(txtUserName.Text.Trim(), txtPassword.Text);
            if (ds.Tables[0].Rows.Count == 0)
            {
                lblMessage.Text = "The user name or the password is wrong.";
                return;
            }
            Session["userGroup_Id"] = ds.Tables[0].Rows[0]["usergroup_id"];
            Session["UserGroupName"] = ds.Tables[0].Rows[0]["usergroupname"];
            Session["GradeLevel"] = ds.Tables[0].Rows[0]["gradelevel"];
            // These four Web.config settings are copied into the session because the pages read
            // them from there, not from the config.
            foreach (string key in new string[] { "Session_ActiveLanguage", "SiteMapProvider", "MDateFormat", "IDateFormat" })
                Session[key] = ConfigurationManager.AppSettings[key];
            string returnUrl = Request.QueryString["ReturnUrl"];
            // Only a path on this site is followed. It must start with a single "/", because
            // browsers read "//host" and "/\host" as another host. A missing or rejected value
            // goes to the terminal page.
            if (returnUrl == null || !returnUrl.StartsWith("/") || returnUrl.StartsWith("//") || returnUrl.StartsWith("/\\"))
                returnUrl = "~/Masters/TA_UI/Master/TerminalNew.aspx";
            Response.Redirect(returnUrl);
        }
    }
}
