using System.Web;

// link id of the real exam that the student started, kept in that student's session
public class Link_ID
{
    /// <summary>
    /// This is null until set. Each session holds its own value, so students never share it.
    /// </summary>
    public static string exam_id
    {
        get { return (string)HttpContext.Current.Session["link_id_exam_id"]; }
        set { HttpContext.Current.Session["link_id_exam_id"] = value; }
    }
}
