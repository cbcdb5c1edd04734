// link id of the real exam that the student started
public class Link_ID
{
    public static string exam_id;
}
