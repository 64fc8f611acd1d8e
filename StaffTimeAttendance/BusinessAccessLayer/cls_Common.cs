using System.Data;
using System.Web;

namespace BusinessAccessLayer
{
    public class cls_Common
    {
        /// <summary>Records the active menu group and item in the session.</summary>
        public void menu(string group, string item)
        {
            HttpContext.Current.Session["MenuGroup"] = group;
            HttpContext.Current.Session["MenuItem"] = item;
        }

        /// <summary>The year setting that covers today; no row when none does.</summary>
        public DataSet GetYearsetting()
        {
            return DataAccess.Select("SELECT yearsettings_id, startyear, endyear FROM yearsettings WHERE extract(year FROM now()) BETWEEN startyear AND endyear ORDER BY yearsettings_id LIMIT 1");
        }
    }
}
