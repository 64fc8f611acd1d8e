<%@ Page Language="C#" AutoEventWireup="true" Inherits="StaffTimeAttendance.Reports.Reports_ReportViewer" %>
<%@ Register Assembly="Stubs" Namespace="CrystalDecisions.Web" TagPrefix="CR" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>Employee In/Out Report</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ImageButton ID="btnFirst" runat="server" AlternateText="First" ImageUrl="../aspnet_client/system_web/2_0_50727/CrystalReportWebFormViewer3/Images/ToolBar/First.gif" OnClick="btnFirst_Click" />
        <asp:ImageButton ID="btnPrevious" runat="server" AlternateText="Previous" ImageUrl="../aspnet_client/system_web/2_0_50727/CrystalReportWebFormViewer3/Images/ToolBar/Prev.gif" OnClick="btnPrevious_Click" />
        <asp:ImageButton ID="btnNext" runat="server" AlternateText="Next" ImageUrl="../aspnet_client/system_web/2_0_50727/CrystalReportWebFormViewer3/Images/ToolBar/Next.gif" OnClick="btnNext_Click" />
        <asp:ImageButton ID="btnLast" runat="server" AlternateText="Last" ImageUrl="../aspnet_client/system_web/2_0_50727/CrystalReportWebFormViewer3/Images/ToolBar/Last.gif" OnClick="btnLast_Click" />
        <asp:Label ID="lbltotal" runat="server" />
        <CR:CrystalReportViewer ID="rptViewer" runat="server" OnInit="rptViewer_Init" />
    </form>
</body>
</html>
