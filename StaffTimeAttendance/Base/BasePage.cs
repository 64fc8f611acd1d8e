using System;
using System.Data;
using System.Web.UI;
using BusinessAccessLayer;

namespace Base
{
    /// <summary>
    /// The pages' base: sends a visitor who has not signed in to the sign-in page, and checks the group's rights.
    /// </summary>
    public class BasePage : Page
    {
        protected virtual void Page_Load(object sender, EventArgs e)
        {
            if (Session["userGroup_Id"] == null)
                Response.Redirect("~/Login.aspx?ReturnUrl=" + Server.UrlEncode(Request.RawUrl));
        }

        /// <summary>Turns away a user whose group holds no right <paramref name="rightId"/>.</summary>
        protected void CheckPages(int rightId)
        {
            DataSet ds = new Cls_CheckUser().checkRights(rightId, Convert.ToInt32(Session["userGroup_Id"]), "");
            if (ds.Tables[0].Rows.Count == 0)
            {
                Response.StatusCode = 403;
                Response.Write("Your group holds no right to this page.");
                Response.End();
            }
        }

        /// <summary>Shows the message in an alert and closes the window.</summary>
        protected void MessagewithClose(string message)
        {
            ClientScript.RegisterStartupScript(GetType(), "MessagewithClose", "<script language='javascript'>alert('" + message + "');window.close();</script>");
        }
    }
}
