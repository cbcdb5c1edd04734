using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Data.OleDb;

public partial class Student_real_exam_result : System.Web.UI.Page
{

    // business layer class declaration
    Bussineslayer bl = new Bussineslayer();

    // data table object declaration
    DataTable dt = new DataTable();

    private static int page_index = 0;
    private static int total_marks_static = 0;
    public static bool timer_enable = false;

    private static string color = "";
    private int exam_id = 0;


    /// <summary>
    /// Checks run in order: query exam id, login, exam already given, then role. Response.Redirect
    /// ends the request, so a failed check stops every later step, including filling the grid.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        string login_user_type = Login_As.login_user_type;

        // A missing exam_id throws on ToString(), and a value that is not a whole number makes
        // Convert.ToInt32 throw FormatException.
        exam_id = Convert.ToInt32(Request.QueryString["exam_id"].ToString());

        // check for login session, it will redirect to login page if session is not set
        bool login_session = bl.logged_in(Convert.ToInt32(Session["user_id"]));
        // A missing user_id session value converts to 0 before it is passed to the login check.
        if (!login_session)
        {
            Response.Redirect("../login.aspx");
        }

        // check wheter user already given this exam or not, if he has not given the exam then he cannot view this page
        bool exam_already_given = bl.check_exam_given_or_not(Convert.ToInt32(Session["user_id"]));
        if (!exam_already_given)
        {
            // Redirect to exam subject page which is in student main folder
            Response.Redirect("real_exam_subject.aspx");
        }

        if (login_user_type == "Student")
        {
            // fill the grid if page is not postback
            if (!IsPostBack)
            {
                fillgrid();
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

    /// <summary>
    /// Reads only the first row of the result, so the business layer has to return at least one row
    /// for this user and exam; an empty table throws IndexOutOfRangeException.
    /// </summary>
    public void fillgrid()
    {
        DataTable dt = bl.get_given_exam_user_detail(Convert.ToInt32(Session["user_id"]), exam_id);
        Label_total_question.Text = dt.Rows[0]["total_question"].ToString();
        Label_total_question_attempt.Text = dt.Rows[0]["total_question_attempt"].ToString();
        Label_total_question_not_attempt.Text = dt.Rows[0]["total_question_not_attempt"].ToString();
        Label_total_correct_answer_number.Text = dt.Rows[0]["total_correct_answer_number"].ToString();
        Label_total_incorrect_answer_number.Text = dt.Rows[0]["total_incorrect_answer_number"].ToString();
        Label_total_correct_answer_marks.Text = dt.Rows[0]["total_correct_answer_marks"].ToString();
        Label_total_incorrect_answer_marks.Text = dt.Rows[0]["total_incorrect_answer_marks"].ToString();
        Label_total_marks.Text = dt.Rows[0]["total_marks"].ToString();
        Label_total_obtain_marks.Text = dt.Rows[0]["total_obtain_marks"].ToString();
    }

    protected void Button_exit_Click(object sender, EventArgs e)
    {
        Response.Redirect("real_exam_subject.aspx");
    }

}
