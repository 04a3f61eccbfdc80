<%@ Page Language="C#" Inherits="Preferences_listPermissionGroup" %>
<form id="frmPermissionGroupSetting" runat="server">
    <asp:Label ID="Label1" runat="server" />
    <asp:DropDownList ID="ddListActivated" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddListActivated_SelectedIndexChanged" />
    <div id="result" runat="server"></div>
</form>
