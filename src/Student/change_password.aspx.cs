/*
 * Lets a logged-in student replace their password. Page_Load sends the visitor elsewhere if the
 * session user is not logged in, if a subject and exam type are set in session (an exam in
 * progress), or if the login type is not Student. Two server validators check that the new
 * password has at least six characters and that the MD5 hash of the typed current password matches
 * the session user's row in the "users" table. btn_change_Click stores the MD5 hash of the new
 * password only when every validator passed, then shows a coloured result label.
 */
using System;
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
public partial class Student_change_password : System.Web.UI.Page
{
    /// <summary>
    /// One business-layer object serves every handler; each request builds a new page and so a new
    /// instance.
    /// </summary>
    Bussineslayer bl = new Bussineslayer();

    protected void Page_Load(object sender, EventArgs e)
    {
        //checking authentication for apply this page changes
        String checklogintype = Login_As.login_user_type;


        // A missing Session["user_id"] converts to 0 here, since Convert.ToInt32 of null gives 0.
        if (!(bl.logged_in(Convert.ToInt32(Session["user_id"]))))
        {
            // Response.Redirect with only a URL ends the response, so the later checks do not run
            // for a visitor who is not logged in.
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

        }

    }
    protected void btn_back_Click(object sender, EventArgs e)
    {
        Response.Redirect("../Student/settings.aspx");
    }
    protected void CustomValidator_password_length_ServerValidate(object source, ServerValidateEventArgs args)
    {
        // For example, "12345" (length 5) fails, while "123456" passes; args.IsValid stays true
        // unless set false here.
        if (TextBox_new_password.Text.Length < 6)
        {
            args.IsValid = false;
        }
    }
    protected void CustomValidator_current_password_match_ServerValidate(object source, ServerValidateEventArgs args)
    {
        // The typed text is hashed the same way as the new password in btn_change_Click, so the
        // check compares hash with hash.
        string current_password = FormsAuthentication.HashPasswordForStoringInConfigFile(TextBox_current_password.Text, "MD5");
        int user_id = Convert.ToInt32(Session["user_id"]);
        string tables = "users";

        Boolean pass = bl.check_current_password(current_password, user_id, tables);
        if (!pass)
        {
            args.IsValid = false;
        }
    }
    protected void btn_change_Click(object sender, EventArgs e)
    {
        // Page.IsValid is false if either custom validator above, or any other validator on the
        // page, failed.
        if (IsValid)
        {
            string new_password = FormsAuthentication.HashPasswordForStoringInConfigFile(TextBox_new_password.Text, "MD5");
            int user_id = Convert.ToInt32(Session["user_id"]);
            string tables = "users";

            Boolean change_password = bl.change_password(new_password, user_id, tables);
            if (change_password)
            {
                Label_successfull_change_password.Text = "Your password changed successfully!";
                Label_successfull_change_password.ForeColor = System.Drawing.Color.Green;
                Label_successfull_change_password.Font.Bold = true;

                // The fields are cleared only after a successful save.
                refresh_change_password();

            }
            else
            {
                Label_successfull_change_password.Text = "System down you password not changed successfully.";
                Label_successfull_change_password.ForeColor = System.Drawing.Color.Red;
                Label_successfull_change_password.Font.Bold = true;
            }

        }
    }
    public void refresh_change_password()
    {
        TextBox_current_password.Text = "";
        TextBox_new_password.Text = "";
        TextBox_confirm_new_password.Text = "";
    }
}
