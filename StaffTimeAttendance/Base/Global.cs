namespace ASP
{
    /// <summary>The site's application class, which the pages' ApplicationInstance names.</summary>
    public class global_asax : System.Web.HttpApplication
    {
    }
}
