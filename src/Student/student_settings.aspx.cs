/*
 * Guards the student settings page: a session that fails bl.logged_in goes to login, and a student
 * with an unfinished exam goes back to it. Any other user type goes to its own home page, while a
 * student who passes every check just receives the page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;

public partial class Student_settings : System.Web.UI.Page
{
    // busness layer object
    Bussineslayer bl = new Bussineslayer();

    protected void Page_Load(object sender, EventArgs e)
    {
        string login_user_type = Login_As.login_user_type;

        // check for login session, it will redirect to login page if session is not set
        bool LoginSessionCheck = bl.logged_in(Convert.ToInt32(Session["user_id"]));
        if (!LoginSessionCheck)
        {
            Response.Redirect("../login.aspx");
        }

        // The exam check comes before the user-type test; a missing subject_id reaches
        // check_subject_id_set_or_not as 0 through Convert.ToInt32.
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

        // Only non-students are redirected here, each type to its own home page.
        if (login_user_type != "Student")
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
}
