<%@ Page Language="C#" AutoEventWireup="true" Inherits="Transactions_TA_UI_Transaction_TransferAdd" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Transfer</title>
    <script type="text/javascript" src="../../../Scripts/AlertMessages.js"></script>
    <style>a.search::after { content: "Search"; }</style>
</head>
<body>
    <form id="form1" runat="server">
        <asp:SiteMapPath ID="site" runat="server" />
        <input type="hidden" id="Hidden1" runat="server" />
        <h1><asp:Label ID="lbl_Header" runat="server" /></h1>
        <p><asp:Label ID="lbl_EmployeeId" runat="server" /> * <asp:TextBox ID="txt_EmployeeId" runat="server" />
            <asp:LinkButton ID="btn_Search" runat="server" CssClass="search" OnClick="btn_Search_Click" /></p>
        <p><asp:Label ID="lbl_EmployeeName" runat="server" /> <asp:TextBox ID="txt_EmployeeName" runat="server" ReadOnly="true" /></p>
        <p>Designation <asp:DropDownList ID="ddl_Designation" runat="server" /></p>
        <p>Reporting To <asp:DropDownList ID="ddl_ReportingTo" runat="server" /></p>
        <p>Leave Sanction Authority <asp:DropDownList ID="ddl_LeaveSancAuthority" runat="server" /></p>
        <p>Entry Date <asp:TextBox ID="txtEntryDate" runat="server" ReadOnly="true" /></p>
        <p><asp:LinkButton ID="btn_Save" runat="server" OnClick="btn_Save_Click" OnClientClick="return CheckMandatory('txt_EmployeeId');" />
            <asp:LinkButton ID="btn_Back" runat="server" OnClick="btn_Back_Click" /></p>
        <p><asp:Label ID="lbl_IndicatesMandatoryFields" runat="server" /></p>
    </form>
</body>
</html>
