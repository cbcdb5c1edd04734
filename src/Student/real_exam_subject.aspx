<%@ Page Language="C#" MasterPageFile="~/Student/Student.master" AutoEventWireup="true" CodeFile="student_exam.aspx.cs" Inherits="Student_exam" Title="Real Exam" %>
<%@ Register Assembly="stubs" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<asp:Content ContentPlaceHolderID="main" runat="server">
    <ajaxToolkit:ToolkitScriptManager ID="ToolkitScriptManager_subject" runat="server" />
    <h2>Real Exam</h2>
    <asp:DropDownList ID="DropDownList_subject" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList_subject_SelectedIndexChanged" />
    <asp:UpdatePanel ID="UpdatePanel_subject_information" runat="server" Visible="false">
        <ContentTemplate>
            <p><asp:Label ID="Label_subject_information" runat="server" /></p>
            <p><asp:Label ID="Label_total_question" runat="server" /></p>
            <p><asp:Label ID="Label_start_button_instruction" runat="server" /></p>
            <asp:Button ID="Button_next" runat="server" Text="Start Real Exam" OnClick="Button_next_Click" />
            <asp:Button ID="Button_show_result" runat="server" Text="Show Result" OnClick="Button_show_result_Click" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
