/*
 * Lets a logged-in student choose a subject and see whether its real exam is missing, not yet
 * open, already taken or ready to start. The static properties hold the chosen exam's details in
 * the current session, so the selection handler and the Start and Show Result handlers share one
 * exam per student across requests. Page_Load checks the login, returns a student with an
 * unfinished exam to it, sends other user types to their home pages and binds the subject list
 * once. Choosing a subject fills those properties and sets which labels and buttons show; Start
 * writes the exam state into Session and opens the exam page.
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
using AjaxControlToolkit;
using System.Drawing;

public partial class Student_exam : System.Web.UI.Page
{
    // busness layer object
    Bussineslayer bl = new Bussineslayer();

    // static variables used in other page, each kept in the student's own session
    public static string real_exam_id { get { return (string)HttpContext.Current.Session["real_exam_id"]; } set { HttpContext.Current.Session["real_exam_id"] = value; } }
    /// <summary>
    /// Each property reads and writes HttpContext.Current.Session, so it needs a request with
    /// session state, and a key never set reads back as null through the string cast.
    /// </summary>
    public static string real_exam_fk_subject_id { get { return (string)HttpContext.Current.Session["real_exam_fk_subject_id"]; } set { HttpContext.Current.Session["real_exam_fk_subject_id"] = value; } }
    public static string real_exam_exam_title { get { return (string)HttpContext.Current.Session["real_exam_exam_title"]; } set { HttpContext.Current.Session["real_exam_exam_title"] = value; } }
    public static string real_exam_exam_date_time { get { return (string)HttpContext.Current.Session["real_exam_exam_date_time"]; } set { HttpContext.Current.Session["real_exam_exam_date_time"] = value; } }
    public static string real_exam_exam_expire_date_time { get { return (string)HttpContext.Current.Session["real_exam_exam_expire_date_time"]; } set { HttpContext.Current.Session["real_exam_exam_expire_date_time"] = value; } }
    public static string real_exam_exam_total_time { get { return (string)HttpContext.Current.Session["real_exam_exam_total_time"]; } set { HttpContext.Current.Session["real_exam_exam_total_time"] = value; } }
    /// <summary>
    /// The link id is what real_exam.aspx receives as exam_id, while real_exam_id is what the
    /// result page receives.
    /// </summary>
    public static string real_exam_link_id { get { return (string)HttpContext.Current.Session["real_exam_link_id"]; } set { HttpContext.Current.Session["real_exam_link_id"] = value; } }

    protected void Page_Load(object sender, EventArgs e)
    {
        string login_user_type = Login_As.login_user_type;

        // check for login session, it will redirect to login page if session is not set
        bool LoginSessionCheck = bl.logged_in(Convert.ToInt32(Session["user_id"]));
        if (!LoginSessionCheck)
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
            // Unlike the other student pages, this reopens the unfinished real exam with the link
            // id held in this student's own session.
            Response.Redirect("real_exam.aspx?exam_id=" + real_exam_link_id + "");
            Response.End();
        }

        if (login_user_type == "Student")
        {
            if (!IsPostBack)
            {
                // Binding only on the first request keeps the chosen subject, which the change,
                // Start and Show Result handlers read on later postbacks.
                fill_subject_drop_down_list();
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
    /// Fires when the subject changes; choosing the Select Subject placeholder, value "0", leaves
    /// every label and button as it was.
    /// </summary>
    protected void DropDownList_subject_SelectedIndexChanged(object sender, EventArgs e)
    {
     
        // check wheter user select value of the drop down list is not 0
        if (DropDownList_subject.SelectedValue != "0")
        {
            // get the selected subject id submitted by the user and store in temp string
            string temp_subject_id = DropDownList_subject.SelectedValue;

            // record exist for this subject, if not exist then display no record exist label
            bool subject_record_set_or_not = bl.check_real_exam_set_or_not(temp_subject_id);

            // No real exam for the subject: only the red message shows, with Start, Show Result
            // and the instructions hidden.
            if (!subject_record_set_or_not)
            {
                Label_total_question.Visible = true;
                Label_total_question.Text = "No exam set for this subject yet.";
                Label_total_question.ForeColor = Color.Red;
                Label_subject_information.Visible = false;
                Button_next.Visible = false;
                Button_show_result.Visible = false;
                Label_start_button_instruction.Visible = false;
                UpdatePanel_subject_information.Visible = true;
            }
            else
            {
                // get the detail of the exam
                Real_Exam_Detail exam_Detail = bl.get_real_exam_detail(temp_subject_id);

                // store the result in static variable so that it can used in another pages
                real_exam_id = exam_Detail.id.ToString();
                // All details are kept as strings, so they are parsed back later: the start time
                // with Convert.ToDateTime just below and the id with Convert.ToInt32.
                real_exam_fk_subject_id = exam_Detail.fk_subject_id.ToString();
                real_exam_exam_title = exam_Detail.exam_title;
                real_exam_exam_date_time = exam_Detail.exam_date_time.ToString();
                real_exam_exam_expire_date_time = exam_Detail.exam_expire_date_time.ToString();
                real_exam_exam_total_time = exam_Detail.exam_total_time;
                real_exam_link_id = exam_Detail.link_id;

                // start time
                DateTime start_date_time = Convert.ToDateTime(real_exam_exam_date_time);

                // current time
                DateTime current_date_time = System.DateTime.Now;

                // check the exam start time, display label message and disable start button
                if (start_date_time <= Convert.ToDateTime(current_date_time.ToString("dd-MM-yyyy hh':'mm':'ss tt")))
                {
                    // display message if user already given exam
                    int exam_id = Convert.ToInt32(real_exam_id);
                    // Reached once the start time is at or before now, taken to whole seconds; the
                    // session user, the selected subject and the parsed exam id decide between
                    // Show Result and Start.
                    bool check_exam_given = bl.check_user_given_real_exam_or_not(Convert.ToInt32(Session["user_id"]), Convert.ToInt32(temp_subject_id), exam_id);
                    if (check_exam_given)
                    {
                        // display already given message
                        Label_total_question.Visible = true;
                        Label_total_question.Text = "You already give this exam.";
                        Label_total_question.ForeColor = Color.Green;
                        Label_subject_information.Visible = false;
                        Button_next.Visible = false;
                        Label_start_button_instruction.Visible = false;
                        // Show Result is offered only on this branch; its click sends real_exam_id
                        // as the exam_id of real_exam_result.aspx.
                        Button_show_result.Visible = true;
                        UpdatePanel_subject_information.Visible = true;
                    }
                    else
                    {
                        // set the total question count
                        Label_total_question.ForeColor = Color.Green;
                        // Exam open and not yet taken: the subject text, the instructions and
                        // Start show together.
                        Label_subject_information.Visible = true;
                        Button_next.Visible = true;
                        Label_start_button_instruction.Visible = true;
                        Button_show_result.Visible = false;

                        // get the subject information
                        DataTable subject_information = bl.get_subject_information(temp_subject_id);
                        // Rows[0] needs get_subject_information to return a row for the selected
                        // subject.
                        string subject_info = subject_information.Rows[0]["subject_info"].ToString();
                        // The question count in this message is fixed text, not read from the exam
                        // detail.
                        Label_total_question.Text = "In this exam there are total 50 question.";
                        // Label text is rendered as HTML, so the div and br tags lay out the
                        // title, total time, start and expiry from the session strings stored
                        // above.
                        Label_start_button_instruction.Text = "<div class='tbl_header'>Exam Title :- " + real_exam_exam_title + "<br /><br />Exam Total Time:- " + real_exam_exam_total_time + "</div><br />Exam Start On: " + real_exam_exam_date_time + "<br /><br />Exam Expired On: " + real_exam_exam_expire_date_time + "<br /><br />Click on below Start Real Exam button to start exam.";
                        UpdatePanel_subject_information.Visible = true;

                        // set subject information
                        Label_subject_information.Text = subject_info;

                    }    
                }
                else
                {
                    // display exam schedule if current time lesser than start time
                    Label_total_question.Visible = true;
                    // Start time still ahead: only the schedule shows, and neither Start nor Show
                    // Result is visible.
                    Button_next.Visible = false;
                    Button_show_result.Visible = false;
                    Label_total_question.ForeColor = Color.Green;
                    Label_total_question.Text = "<div class='tbl_header'>Exam Title :- " + real_exam_exam_title + "</div><br /> Exam Start On: " + real_exam_exam_date_time + "<br /><br />Exam Expired On: " + real_exam_exam_expire_date_time + "";
                    UpdatePanel_subject_information.Visible = true;
                    
                }

            }

        }
        
    }

    // if button is button is click
    protected void Button_next_Click(object sender, EventArgs e)
    {
        // The Page_Load checks on these student pages test subject_id and exam_type, so while they
        // stay set the student is sent back to the exam; Link_ID.exam_id is set below because the
        // other pages build the exam URL from it rather than from this session.
        Session["subject_id"] = DropDownList_subject.SelectedValue;
        Session["exam_type"] = "real_exam";
        Session["subject_que"] = null;

        // Link ID for selecting records
        Link_ID.exam_id = real_exam_link_id;

        // redirect to real exam page          
        Response.Redirect("real_exam.aspx?exam_id=" + real_exam_link_id + "");
    }

    // method to fill the subject name drop down list
    public void fill_subject_drop_down_list()
    {

        DropDownList_subject.DataSource = bl.Getsubjectlist();
        DropDownList_subject.DataTextField = "subject_name";
        DropDownList_subject.DataValueField = "subject_id";
        DropDownList_subject.DataBind();
        // Inserting after DataBind keeps the placeholder first and selected by default; its "0"
        // value is what the change handler skips.
        DropDownList_subject.Items.Insert(0, new ListItem("Select Subject", "0"));
    }




    protected void Button_show_result_Click(object sender, EventArgs e)
    {
        // If the session key is gone, Convert.ToInt32 of the null string gives 0 and the result
        // page receives exam_id=0.
        int temp_exam_id = Convert.ToInt32(real_exam_id);
        Response.Redirect("real_exam_result.aspx?exam_id=" + temp_exam_id + "");
    }


}
