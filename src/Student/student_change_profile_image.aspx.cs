using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;

public partial class Student_change_profile_image : System.Web.UI.Page
{
    // busness layer object
    Bussineslayer bl = new Bussineslayer();

    /// <summary>
    /// Redirect ends the request, so a failed login or an unfinished exam stops the page before the
    /// role check and the image lookup. A missing subject_id converts to 0.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        string login_user_type = Login_As.login_user_type;

        // check for login session, it will redirect to login page if session is not set
        bool LoginSessionCheck = bl.logged_in(Convert.ToInt32(Session["user_id"]));
        if (!LoginSessionCheck)
        {
            Response.Redirect("../login.aspx");
        }

        // if session is set for subject id it means uset not finished exam
        // so redirect the user to exam page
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

        // Only non-students are redirected. Students fall through to load their current image.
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

        // student id
        int student_id = Convert.ToInt32(Session["user_id"]);
        string table_name = "users";

        // get profile image
        string profile_image = bl.get_profile_image(student_id, table_name);
        // Runs on every request, postbacks included. The click handler runs after Page_Load and
        // replaces this URL when a change succeeds. The stored path is relative to the site root,
        // and "../" reaches it from the Student folder.
        Image_profile_image.ImageUrl = "../" + profile_image;
    }
    protected void btn_back_Click(object sender, EventArgs e)
    {
        Response.Redirect("../Student/settings.aspx");
    }
    protected void btn_change_profile_image_Click(object sender, EventArgs e)
    {
        // check wheter file exist or not
        if (FileUpload_profile_image.HasFile)
        {
            // declare a string array and store file extension that are allowed
            string[] valid_file_exts = { ".jpg", ".jpeg", ".png" };

            // get the extension of the file uploaded
            string extension = System.IO.Path.GetExtension(FileUpload_profile_image.FileName).ToLower();

            // check whether file extension uploaded is present in the array of the approved
            // extensions or not
            if (valid_file_exts.Contains(extension))
            {

                // get the file size
                int file_size = FileUpload_profile_image.PostedFile.ContentLength;

                // The limit is 5 * 1024 * 1024 = 5,242,880 bytes. A file of exactly that size is
                // accepted.
                if (file_size > (5 * 1024 * 1024))
                {
                    Label_file_upload.Text = "You can upload only 5MB file.";
                    Label_file_upload.ForeColor = System.Drawing.Color.Red;
                    Label_file_upload.Font.Bold = true;
                }
                else
                {
                    // file name
                    string file_name = Convert.ToInt32(Session["user_id"]).ToString();

                    // path where file has to store
                    string path = "images/student_profile_images/" + file_name + extension;

                    // delete existing file if it is exist
                    System.IO.File.Delete(Server.MapPath(@"~/images/student_profile_images/") + file_name + extension); 
                    
                    // save the file at the appropriate location
                    FileUpload_profile_image.SaveAs(Server.MapPath(@"~/images/student_profile_images/") + file_name + extension); 

                    // student id
                    int student_id = Convert.ToInt32(Session["user_id"]);

                    // table name
                    string table_name = "users";
                    
                    // change the profile image
                    bool result = bl.change_profile_image(path, student_id, table_name);

                    if (result)
                    {
                        Label_file_upload.Text = "Your profile image changed successfully.";
                        Label_file_upload.ForeColor = System.Drawing.Color.Green;
                        Label_file_upload.Font.Bold = true;

                        // change the image in the page
                        Image_profile_image.ImageUrl = "../" + path;
                    }
                    else
                    {
                        Label_file_upload.Text = "System down your profile image not changed successfully.";
                        Label_file_upload.ForeColor = System.Drawing.Color.Red;
                        Label_file_upload.Font.Bold = true;
                    }

                }
            }
            else
            {
                // string variable to hold the approved extensions that are allowed to upload
                string show_valid_file_ext = null;

                // iterate the loop
                foreach (string show_extension in valid_file_exts)
                {
                    show_valid_file_ext = show_valid_file_ext + show_extension + ", ";
                }

                // Drops the trailing ", " left by the loop, giving ".jpg, .jpeg, .png".
                show_valid_file_ext = show_valid_file_ext.Substring(0, show_valid_file_ext.Length - 2);
                Label_file_upload.Text = "Please select a valid file. File allowed only " + show_valid_file_ext;
                Label_file_upload.ForeColor = System.Drawing.Color.Red;
                Label_file_upload.Font.Bold = true;
            }

        }
        else
        {
            Label_file_upload.Text = "Please select a file.";
            Label_file_upload.ForeColor = System.Drawing.Color.Red;
            Label_file_upload.Font.Bold = true;
        }
    }
    
}
