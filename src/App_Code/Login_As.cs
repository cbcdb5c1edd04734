using System.Web;

// type of the user who signed in: Student, Faculty or Administrator, kept in that user's session
public class Login_As
{
    /// <summary>
    /// This is per session, so one user's sign-in leaves another's type unchanged.
    /// </summary>
    public static string login_user_type
    {
        get { return (string)HttpContext.Current.Session["login_user_type"]; }
        set { HttpContext.Current.Session["login_user_type"] = value; }
    }
}
