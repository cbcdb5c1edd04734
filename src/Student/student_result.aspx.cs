/*
 * Shows a logged-in student the marks of exams already given and exports one as a PDF report.
 * Page_Load checks the login, returns a student with an unfinished exam to it, sends other user
 * types to their home pages and fills the exam list on a student's first request. Picking an exam
 * copies that student's result row into the labels. The report button loads the report file, binds
 * the business layer's result data and the selected exam id, and writes the PDF into the response.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;

using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

public partial class Student_result : System.Web.UI.Page
{

    // business layer class declaration
    Bussineslayer bl = new Bussineslayer();


    protected void Page_Load(object sender, EventArgs e)
    {
        string login_user_type = Login_As.login_user_type;

        // check for login session, it will redirect to login page if session is not set
        bool login_session = bl.logged_in(Convert.ToInt32(Session["user_id"]));
        if (!login_session)
        {
            Response.Redirect("../login.aspx");
        }

        if (bl.check_subject_id_set_or_not(Convert.ToInt32(Session["subject_id"])) && Session["exam_type"] == "practice_exam")
        {
            Response.Redirect("practice_exam.aspx");
            Response.End();
        }
        else if (bl.check_subject_id_set_or_not(Convert.ToInt32(Session["subject_id"])) && Session["exam_type"] == "real_exam")
        {
            Response.Redirect("real_exam.aspx?exam_id=" + Link_ID.exam_id + "");
            Response.End();
        }

        if (login_user_type == "Student")
        {
            // fill the exam title drop down list if page is not postback
            if (!IsPostBack)
            {
                fill_exam_title_drop_down_list();
            }
        }
        else
        {
            // Redirect to login page
            if (login_user_type == "Faculty")
            {
                Response.Redirect("../Faculty/Default.aspx");
            }
            else if (login_user_type == "Administrator")
            {
                Response.Redirect("../Administrator/Default.aspx");
            }
            else
            {
                Response.Redirect("../Default.aspx");
            }
        }
    }

    // method to fill the exam title drop down list
    public void fill_exam_title_drop_down_list()
    {
        DataTable dt = bl.get_given_exam_title(Convert.ToInt32(Session["user_id"]));
        
        // With no given exams the list is never bound: the title panel is hidden and the no-result
        // panel shown instead.
        if (dt.Rows.Count>0)
        {
            DropDownList_exam_title.DataSource = dt;
            DropDownList_exam_title.DataTextField = "exam_title";
            // Item values are fk_exam_id, so the SelectedValue passed to get_student_result,
            // GetResult and ExamId is an exam id, or "0" for the placeholder.
            DropDownList_exam_title.DataValueField = "fk_exam_id";
            DropDownList_exam_title.DataBind();
            DropDownList_exam_title.Items.Insert(0, new ListItem("Select Exam Title", "0"));
        }
        else
        {
            Panel_exam_title.Visible = false;
            Panel_no_exam_result.Visible = true;
        }
        
    }

    protected void DropDownList_exam_title_SelectedIndexChanged(object sender, EventArgs e)
    {
        // check wheter user select value of the drop down list is not 0
        if (DropDownList_exam_title.SelectedValue != "0")
        {

            // get the selected exam id submitted by the user and store in temp string
            string temp_exam_id = DropDownList_exam_title.SelectedValue;
            // The exam id goes on as the list's string; Rows[0] needs a result row for this user
            // and exam.
            DataTable dt = bl.get_student_result(Convert.ToInt32(Session["user_id"]), temp_exam_id);

            Label_total_question.Text = dt.Rows[0]["total_question"].ToString();
            Label_total_question_attempt.Text = dt.Rows[0]["total_question_attempt"].ToString();
            Label_total_question_not_attempt.Text = dt.Rows[0]["total_question_not_attempt"].ToString();
            Label_total_correct_answer_number.Text = dt.Rows[0]["total_correct_answer_number"].ToString();
            Label_total_incorrect_answer_number.Text = dt.Rows[0]["total_incorrect_answer_number"].ToString();
            Label_total_correct_answer_marks.Text = dt.Rows[0]["total_correct_answer_marks"].ToString();
            Label_total_incorrect_answer_marks.Text = dt.Rows[0]["total_incorrect_answer_marks"].ToString();
            Label_total_marks.Text = dt.Rows[0]["total_marks"].ToString();
            Label_total_obtain_marks.Text = dt.Rows[0]["total_obtain_marks"].ToString();
            // The result panel appears on the first real choice; picking the placeholder
            // afterwards leaves the last result showing.
            UpdatePanel_exam_result.Visible = true;

        }
    }

    protected void generate_result_Click(object sender, EventArgs e)
    {
        // The report is loaded from its mapped path, then given its data source and ExamId before
        // the export renders it.
        ReportDocument crystalReport = new ReportDocument();
        crystalReport.Load(Server.MapPath(@"~/Student/student_result.rpt"));

        // bind the report with the result data
        crystalReport.SetDataSource(bl.GetResult(DropDownList_exam_title.SelectedValue));

        // ExamId gets the same selected value as the data query, "0" if the placeholder is still
        // chosen; the export then writes the PDF to this response, inline rather than as an
        // attachment, under the name Result.
        crystalReport.SetParameterValue("ExamId",DropDownList_exam_title.SelectedValue);

        // export the report
        crystalReport.ExportToHttpResponse(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, Response, false, "Result");
    }
    

}
