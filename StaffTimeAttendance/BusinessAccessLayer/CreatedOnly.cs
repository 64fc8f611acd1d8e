namespace BusinessAccessLayer
{
    // Data classes that the pages create and call no member of.
    public class HeaderInformation
    {
    }

    public class Rpt_Common
    {
    }

    public class EmailConfiguration
    {
    }

    public class LeaveApplicationEventData
    {
    }

    public class PermissionEventData
    {
    }
}
