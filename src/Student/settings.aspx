<%@ Page Language="C#" MasterPageFile="~/Student/Student.master" AutoEventWireup="true" CodeFile="student_settings.aspx.cs" Inherits="Student_settings" Title="Settings" %>
<asp:Content ContentPlaceHolderID="main" runat="server">
    <h2>Settings</h2>
    <ul>
        <li><a href="change_password.aspx">Change Password</a></li>
        <li><a href="change_profile_image.aspx">Change Profile Image</a></li>
        <li><a href="account_settings.aspx">Account Settings</a></li>
    </ul>
</asp:Content>
