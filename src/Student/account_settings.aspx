<%@ Page Language="C#" MasterPageFile="~/Student/Student.master" AutoEventWireup="true" CodeFile="student_account_settings.aspx.cs" Inherits="Student_account_settings" Title="Account Settings" %>
<asp:Content ContentPlaceHolderID="main" runat="server">
    <h2>Account Settings</h2>
    <p>First name: <asp:TextBox ID="TextBox_first_name" runat="server" /></p>
    <p>Last name: <asp:TextBox ID="TextBox_last_name" runat="server" /></p>
    <p>Email: <asp:TextBox ID="TextBox_email" runat="server" />
        <asp:CustomValidator ID="customvalid_unique_email" runat="server" ControlToValidate="TextBox_email" OnServerValidate="customvalid_unique_email_ServerValidate" ErrorMessage="Another user has this email." Display="Dynamic" ForeColor="Red" /></p>
    <p>Qualification:
        <asp:DropDownList ID="dropdownlist_qualification" runat="server">
            <asp:ListItem>B.Sc</asp:ListItem>
            <asp:ListItem>B.Tech</asp:ListItem>
            <asp:ListItem>M.Sc</asp:ListItem>
            <asp:ListItem>MBA</asp:ListItem>
            <asp:ListItem>Ph.D</asp:ListItem>
        </asp:DropDownList></p>
    <p>Country:
        <asp:DropDownList ID="dropdownlist_country" runat="server">
            <asp:ListItem>India</asp:ListItem>
            <asp:ListItem>Spain</asp:ListItem>
            <asp:ListItem>United Kingdom</asp:ListItem>
            <asp:ListItem>United States</asp:ListItem>
        </asp:DropDownList></p>
    <asp:Button ID="Button_update" runat="server" Text="Update" OnClick="Button_update_Click" />
    <asp:Button ID="Button_back" runat="server" Text="Back" OnClick="Button_back_Click" CausesValidation="false" />
    <p><asp:Label ID="Label_successfull_update_account" runat="server" /></p>
</asp:Content>
