<%@ Page Language="C#" MasterPageFile="~/Student/Student.master" AutoEventWireup="true" CodeFile="student_result.aspx.cs" Inherits="Student_result" Title="Result" %>
<asp:Content ContentPlaceHolderID="main" runat="server">
    <asp:ScriptManager ID="ScriptManager_result" runat="server" />
    <h2>Result</h2>
    <asp:Panel ID="Panel_exam_title" runat="server">
        <asp:DropDownList ID="DropDownList_exam_title" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList_exam_title_SelectedIndexChanged" />
    </asp:Panel>
    <asp:Panel ID="Panel_no_exam_result" runat="server" Visible="false">You have not given any exam yet.</asp:Panel>
    <asp:UpdatePanel ID="UpdatePanel_exam_result" runat="server" Visible="false">
        <ContentTemplate>
            <table>
                <tr><td>Total questions</td><td><asp:Label ID="Label_total_question" runat="server" /></td></tr>
                <tr><td>Questions attempted</td><td><asp:Label ID="Label_total_question_attempt" runat="server" /></td></tr>
                <tr><td>Questions not attempted</td><td><asp:Label ID="Label_total_question_not_attempt" runat="server" /></td></tr>
                <tr><td>Correct answers</td><td><asp:Label ID="Label_total_correct_answer_number" runat="server" /></td></tr>
                <tr><td>Incorrect answers</td><td><asp:Label ID="Label_total_incorrect_answer_number" runat="server" /></td></tr>
                <tr><td>Marks for correct answers</td><td><asp:Label ID="Label_total_correct_answer_marks" runat="server" /></td></tr>
                <tr><td>Marks lost for incorrect answers</td><td><asp:Label ID="Label_total_incorrect_answer_marks" runat="server" /></td></tr>
                <tr><td>Total marks</td><td><asp:Label ID="Label_total_marks" runat="server" /></td></tr>
                <tr><td>Marks obtained</td><td><asp:Label ID="Label_total_obtain_marks" runat="server" /></td></tr>
            </table>
            <asp:Button ID="generate_result" runat="server" Text="Generate Result" OnClick="generate_result_Click" />
        </ContentTemplate>
        <Triggers>
            <asp:PostBackTrigger ControlID="generate_result" />
        </Triggers>
    </asp:UpdatePanel>
</asp:Content>
