<%@ Page Language="C#" MasterPageFile="~/Student/Student.master" AutoEventWireup="true" CodeFile="real_exam_result.aspx.cs" Inherits="Student_real_exam_result" Title="Real Exam Result" %>
<asp:Content ContentPlaceHolderID="main" runat="server">
    <h2>Real Exam Result</h2>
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
    <asp:Button ID="Button_exit" runat="server" Text="Exit" OnClick="Button_exit_Click" />
</asp:Content>
