<%@ Page Language="C#" MasterPageFile="~/Student/Student.master" AutoEventWireup="true" CodeFile="student_change_profile_image.aspx.cs" Inherits="Student_change_profile_image" Title="Change Profile Image" %>
<asp:Content ContentPlaceHolderID="main" runat="server">
    <h2>Change Profile Image</h2>
    <p><asp:Image ID="Image_profile_image" runat="server" Width="150" /></p>
    <p><asp:FileUpload ID="FileUpload_profile_image" runat="server" /></p>
    <asp:Button ID="btn_change_profile_image" runat="server" Text="Change" OnClick="btn_change_profile_image_Click" />
    <asp:Button ID="btn_back" runat="server" Text="Back" OnClick="btn_back_Click" />
    <p><asp:Label ID="Label_file_upload" runat="server" /></p>
</asp:Content>
