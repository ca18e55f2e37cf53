<%@ Control Language="C#" AutoEventWireup="false" Inherits="NorroRo.Edit" %>
<p>Mode:
    <asp:RadioButtonList ID="btnRadio" runat="server" RepeatDirection="Horizontal">
        <asp:ListItem>Active</asp:ListItem>
        <asp:ListItem>Disabled</asp:ListItem>
        <asp:ListItem>Debug</asp:ListItem>
    </asp:RadioButtonList></p>
<p>Check:
    <asp:RadioButtonList ID="RadioButtonCheck" runat="server" RepeatDirection="Horizontal">
        <asp:ListItem>Yes</asp:ListItem>
        <asp:ListItem>No</asp:ListItem>
    </asp:RadioButtonList></p>
<p>Keywords: <asp:TextBox ID="txtBox" runat="server" TextMode="MultiLine" /></p>
<p>List:
    <asp:RadioButtonList ID="RadioButtonList1" runat="server" RepeatDirection="Horizontal">
        <asp:ListItem>Yes</asp:ListItem>
        <asp:ListItem>No</asp:ListItem>
    </asp:RadioButtonList></p>
<p>Allow:
    <asp:CheckBox ID="CaptureCheckBox" runat="server" Text="capture" />
    <asp:CheckBox ID="CheckBoxKeyboard" runat="server" Text="keyboard" />
    <asp:CheckBox ID="CheckBoxSave" runat="server" Text="save" />
    <asp:CheckBox ID="CheckBoxRemote" runat="server" Text="remote" />
    <asp:CheckBox ID="CheckBoxPrint" runat="server" Text="print" /></p>
<p><asp:CheckBox ID="CheckBoxMode" runat="server" Text="Kiosk mode" AutoPostBack="true" OnCheckedChanged="CheckBoxMode_CheckedChanged" /></p>
<p id="height" runat="server">Height: <asp:TextBox ID="txtHeight" runat="server" /></p>
<p id="width" runat="server">Width: <asp:TextBox ID="txtWidth" runat="server" /></p>
<asp:Button ID="btnsave" runat="server" Text="Save" OnClick="btnsave_Click" />
<asp:Label ID="lbllmsg" runat="server" Visible="false" Text="The settings are saved." />
