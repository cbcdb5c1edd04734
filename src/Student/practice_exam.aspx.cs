/*
 * Lets a logged-in student pick a subject before starting a practice exam. Page_Load applies the
 * same login, exam-in-progress and role checks as the password page. It fills the subject list
 * only on the first load, so the selection survives postbacks. Choosing a subject shows its stored
 * description. Button_next_Click puts the subject id and "practice_exam" into session, clears
 * Session["subject_que"], and redirects to practice_exam.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Web.Configuration;
using System.Data.OleDb;

public partial class Student_practice_exam : System.Web.UI.Page
{
    Bussineslayer bl = new Bussineslayer();

    protected void Page_Load(object sender, EventArgs e)
    {
        //checking authentication for apply this page changes
        String checklogintype = Login_As.login_user_type;

        if (!(bl.logged_in(Convert.ToInt32(Session["user_id"]))))
        {
            Response.Redirect("../login.aspx");
        }

        //check subject_id and exam_type

        if (bl.check_subject_id_set_or_not(Convert.ToInt32(Session["subject_id"])) && Session["exam_type"] == "practice_exam")
        {
            Response.Redirect("practice_exam.aspx");
            Response.End();
        }
        else if (bl.check_subject_id_set_or_not(Convert.ToInt32(Session["subject_id"])) && Session["exam_type"] == "real_exam")
        {
            Response.Redirect("real_exam.aspx?exam_id="+Link_ID.exam_id+"");
            Response.End();
        }

        if (checklogintype != "Student")
        {
            if (checklogintype == "Faculty")
            {
                Response.Redirect("../Faculty/Default.aspx");
            }
            else if (checklogintype == "Administrator")
            {
                Response.Redirect("../Administrator/Default.aspx");
            }
            else
            {
                Response.Redirect("../Default.aspx");
            }
            // The return keeps the rest of Page_Load from running for users who are not students.
            return;
        }
        if (!IsPostBack)
        {
            fill_subject_drop_down_list();
        }
    }
    public void fill_subject_drop_down_list()
    {
        DropDownList_subject.DataSource = bl.Getsubjectlist();
        DropDownList_subject.DataTextField = "subject_name";
        DropDownList_subject.DataValueField = "subject_id";
        DropDownList_subject.DataBind();
        // The placeholder sits at index 0 with value "0", which the change handler treats as no
        // subject chosen.
        DropDownList_subject.Items.Insert(0, new ListItem("Select Subject", "0"));
    }
    protected void Button_next_Click(object sender, EventArgs e)
    {
        // If the placeholder is still selected, "0" is stored as the subject id.
        Session["subject_id"] = DropDownList_subject.SelectedValue;
        Session["exam_type"] = "practice_exam";
        // Clearing this key means no earlier subject_que value carries into the new practice exam.
        Session["subject_que"] = null;
        Response.Redirect("practice_exam.aspx");
    }
    protected void DropDownList_subject_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (DropDownList_subject.SelectedValue!="0")
        {
            string subject_id=DropDownList_subject.SelectedValue;
            DataTable dt = bl.get_subject_information(subject_id);
            // Only the first row returned for the chosen id is read.
            string info = dt.Rows[0]["subject_info"].ToString();

            // This text is fixed and is the same for every subject.
            Label_total_question.Text = "In this exam there are total 20 question for practice. and exam total time is 20 minutes.";
            UpdatePanel_subject_information.Visible = true;
            Label_subject_information.Text = info;
        }
        
        
    }
}
