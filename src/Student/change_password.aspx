<%@ Page Language="C#" MasterPageFile="~/Student/Student.master" AutoEventWireup="true" CodeFile="change_password.aspx.cs" Inherits="Student_change_password" Title="Change Password" %>
<asp:Content ContentPlaceHolderID="main" runat="server">
    <h2>Change Password</h2>
    <p>Current password: <asp:TextBox ID="TextBox_current_password" runat="server" TextMode="Password" />
        <asp:RequiredFieldValidator runat="server" ControlToValidate="TextBox_current_password" ErrorMessage="Enter your current password." Display="Dynamic" ForeColor="Red" />
        <asp:CustomValidator ID="CustomValidator_current_password_match" runat="server" ControlToValidate="TextBox_current_password" OnServerValidate="CustomValidator_current_password_match_ServerValidate" ErrorMessage="Your current password is wrong." Display="Dynamic" ForeColor="Red" /></p>
    <p>New password: <asp:TextBox ID="TextBox_new_password" runat="server" TextMode="Password" />
        <asp:RequiredFieldValidator runat="server" ControlToValidate="TextBox_new_password" ErrorMessage="Enter a new password." Display="Dynamic" ForeColor="Red" />
        <asp:CustomValidator ID="CustomValidator_password_length" runat="server" ControlToValidate="TextBox_new_password" OnServerValidate="CustomValidator_password_length_ServerValidate" ErrorMessage="The new password needs at least 6 characters." Display="Dynamic" ForeColor="Red" /></p>
    <p>Confirm new password: <asp:TextBox ID="TextBox_confirm_new_password" runat="server" TextMode="Password" />
        <asp:RequiredFieldValidator runat="server" ControlToValidate="TextBox_confirm_new_password" ErrorMessage="Confirm the new password." Display="Dynamic" ForeColor="Red" />
        <asp:CompareValidator runat="server" ControlToValidate="TextBox_confirm_new_password" ControlToCompare="TextBox_new_password" ErrorMessage="The passwords do not match." Display="Dynamic" ForeColor="Red" /></p>
    <asp:Button ID="btn_change" runat="server" Text="Change" OnClick="btn_change_Click" />
    <asp:Button ID="btn_back" runat="server" Text="Back" OnClick="btn_back_Click" CausesValidation="false" />
    <p><asp:Label ID="Label_successfull_change_password" runat="server" /></p>
</asp:Content>
