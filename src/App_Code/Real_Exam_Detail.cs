using System;

// one real exam of a subject
public class Real_Exam_Detail
{
    public int id;
    public int fk_subject_id;
    public string exam_title;
    public DateTime exam_date_time;
    public DateTime exam_expire_date_time;
    /// <summary>
    /// Kept as the text read from the table, for example 01:00:00.
    /// </summary>
    public string exam_total_time;
    public string link_id;
}
