// type of the user who signed in: Student, Faculty or Administrator
public class Login_As
{
    public static string login_user_type;
}
