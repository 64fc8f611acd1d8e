// Stand-in for AjaxControlToolkit, which no registry serves: a plain control, so that the designer files compile.
namespace AjaxControlToolkit
{
    public class CalendarExtender : System.Web.UI.Control
    {
    }
}
