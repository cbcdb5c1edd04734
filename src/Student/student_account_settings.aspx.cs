/*
 * Lets a logged-in student view and edit their own row in the users table. Page_Load checks the
 * login, sends a student with an unfinished exam back to that exam, sends other user types to
 * their home pages, and fills the form only on a student's first request.
 * fill_account_settings_page loads the row keyed by the session user id into the controls. On
 * update, the server validator marks the email invalid when the business layer's check returns
 * true. Button_update_Click then builds SET and WHERE text for bl.update and reloads the form on
 * success.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Drawing;

public partial class Student_account_settings : System.Web.UI.Page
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

        // This exam check runs before the user-type test, so it applies to every visitor; a
        // missing subject_id reaches check_subject_id_set_or_not as 0 through Convert.ToInt32.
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
            // Filling only on the first request keeps the student's edits: Page_Load runs before
            // Button_update_Click, so a refill would replace the posted text before the update
            // reads it.
            if (!IsPostBack)
            {
                fill_account_settings_page();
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


    // method to fill the account settings page according to student id
    public void fill_account_settings_page()
    {
        // student id
        int student_id = Convert.ToInt32(Session["user_id"]);

        //  datatable for getting student information
        DataTable dt = bl.fill_account_settings(student_id);

        // set values at the student seetings account page
        TextBox_first_name.Text = dt.Rows[0]["first_name"].ToString();
        TextBox_last_name.Text = dt.Rows[0]["last_name"].ToString();
        TextBox_email.Text = dt.Rows[0]["email"].ToString();
        // SelectedValue must match a value already in each list, and Rows[0] needs
        // fill_account_settings to return a row for this student id.
        dropdownlist_qualification.SelectedValue = dt.Rows[0]["qualification"].ToString();
        dropdownlist_country.SelectedValue = dt.Rows[0]["country"].ToString();

    }
    protected void Button_back_Click(object sender, EventArgs e)
    {
        Response.Redirect("../Student/settings.aspx");
    }
    protected void customvalid_unique_email_ServerValidate(object source, ServerValidateEventArgs args)
    {
        // get the student email
        string email = TextBox_email.Text;

        // student id
        int student_id = Convert.ToInt32(Session["user_id"]);

        // table name
        string table_name = "users";
        
        // check for duplicate email
        bool result = bl.check_unique_email_account_settings(email, student_id, table_name);

        // args.IsValid starts true, so only a true result from the business layer fails the check.
        if (result)
        {
            args.IsValid = false;
        }
    }
    protected void Button_update_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            // student id
            int student_id = Convert.ToInt32(Session["user_id"]);

            // quotes are doubled so that values stay inside their sql literals
            string first_name = TextBox_first_name.Text.Replace("'", "''");
            string last_name = TextBox_last_name.Text.Replace("'", "''");
            string email = TextBox_email.Text.Replace("'", "''");
            // Qualification and country are saved from the SelectedItem text while the form
            // selects them by value, so they round-trip only when each item's text and value are
            // equal.
            string qualification = dropdownlist_qualification.SelectedItem.ToString().Replace("'", "''");
            string country = dropdownlist_country.SelectedItem.ToString().Replace("'", "''");

            Hashtable htble = new Hashtable();

            // values for update
            string UpdateValue = "first_name = '" + first_name + "', last_name = '" + last_name + "', email = '" + email + "', qualification = '" + qualification + "', country = '" + country + "'";

            // update condition
            string Condition = "user_id=" + student_id + "";

            htble.Add("TABLENAME", "users");
            htble.Add("UPDATEVALUE", UpdateValue);
            htble.Add("CONDITION", Condition);

            int result = bl.update(htble);

            // Only a return of exactly 1 shows success and reloads the form; any other value, such
            // as 0, shows the failure text.
            if (result == 1)
            {
                Label_successfull_update_account.Text = "Your data changed successfully.";
                Label_successfull_update_account.ForeColor = Color.Green;
                Label_successfull_update_account.Font.Bold = true;

                fill_account_settings_page();
            }
            else
            {
                Label_successfull_update_account.Text = "System down your data not changed successfully.";
                Label_successfull_update_account.ForeColor = Color.Red;
                Label_successfull_update_account.Font.Bold = true;
            }

        }

    }    

}
