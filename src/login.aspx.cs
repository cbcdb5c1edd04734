using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class login : System.Web.UI.Page
{
    // busness layer object
    Bussineslayer bl = new Bussineslayer();

    protected void Button_login_Click(object sender, EventArgs e)
    {
        // the password is hashed as the change password page hashes it
        string password = FormsAuthentication.HashPasswordForStoringInConfigFile(TextBox_password.Text, "MD5");
        // The email and the hash go as query parameters.
        DataTable dt = bl.get_login_user(TextBox_email.Text, password);

        // Zero rows, or more than one row with this email and hash, both count as a failed
        // sign-in.
        if (dt.Rows.Count == 1)
        {
            Session["user_id"] = dt.Rows[0]["user_id"];
            // The type also names the user's folder. For example, Faculty leads to
            // Faculty/Default.aspx.
            Login_As.login_user_type = dt.Rows[0]["user_type"].ToString();

            // a student goes on to the exams, the others to their own area
            if (Login_As.login_user_type == "Student")
            {
                // Response.Redirect ends the response here, so nothing after it runs.
                Response.Redirect("Student/real_exam_subject.aspx");
            }
            else
            {
                Response.Redirect(Login_As.login_user_type + "/Default.aspx");
            }
        }
        else
        {
            Label_login.Text = "Wrong email or password.";
        }
    }
}
