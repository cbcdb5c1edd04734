<%@ Page Language="C#" MasterPageFile="~/Student/Student.master" AutoEventWireup="true" CodeFile="practice_exam.aspx.cs" Inherits="Student_practice_exam" Title="Practice Exam" %>
<asp:Content ContentPlaceHolderID="main" runat="server">
    <asp:ScriptManager ID="ScriptManager_subject" runat="server" />
    <h2>Practice Exam</h2>
    <asp:DropDownList ID="DropDownList_subject" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList_subject_SelectedIndexChanged" />
    <asp:UpdatePanel ID="UpdatePanel_subject_information" runat="server" Visible="false">
        <ContentTemplate>
            <p><asp:Label ID="Label_subject_information" runat="server" /></p>
            <p><asp:Label ID="Label_total_question" runat="server" /></p>
            <asp:Button ID="Button_next" runat="server" Text="Start Practice Exam" OnClick="Button_next_Click" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
