/*
 * Gives the pages one object whose public methods each run a single MySQL statement through three
 * private helpers: get_table fills a DataTable, execute runs a statement and returns its count,
 * and command binds the values in order as @p0, @p1 and so on. Each call opens and disposes its
 * own connection, so no connection or transaction is shared between calls. The read methods that
 * take Rows[0] expect a row, so pages call the matching check method before them.
 */
using System;
using System.Collections;
using System.Data;
using System.Web.Configuration;
using MySqlConnector;

// business layer: every query of the student pages
public class Bussineslayer
{
    /// <summary>
    /// Read once when the object is made; if web.config has no online_exam entry the indexer yields
    /// null and making the object throws.
    /// </summary>
    string connection_string = WebConfigurationManager.ConnectionStrings["online_exam"].ConnectionString;

    // run a query with its values as parameters @p0, @p1, ... and return its rows
    DataTable get_table(string query, params object[] values)
    {
        DataTable dt = new DataTable();
        using (MySqlConnection con = new MySqlConnection(connection_string))
        {
            // The adapter opens the closed connection for Fill and closes it again, so no Open
            // call is needed here.
            new MySqlDataAdapter(command(query, con, values)).Fill(dt);
        }
        return dt;
    }

    // run a statement and return the rows it found
    int execute(string query, params object[] values)
    {
        using (MySqlConnection con = new MySqlConnection(connection_string))
        {
            // ExecuteNonQuery, unlike Fill, needs an already open connection.
            con.Open();
            return command(query, con, values).ExecuteNonQuery();
        }
    }

    MySqlCommand command(string query, MySqlConnection con, object[] values)
    {
        MySqlCommand cmd = new MySqlCommand(query, con);
        // An empty values array leaves the command without parameters, as update and
        // Getsubjectlist need.
        for (int i = 0; i < values.Length; i++)
        {
            cmd.Parameters.AddWithValue("@p" + i, values[i]);
        }
        return cmd;
    }

    /// <summary>
    /// True for one or more rows.
    /// </summary>
    bool has_rows(string query, params object[] values)
    {
        return get_table(query, values).Rows.Count > 0;
    }

    // the session holds a user id once the user signed in
    public bool logged_in(int user_id)
    {
        // Zero and negative ids both count as not signed in.
        return user_id > 0;
    }

    // the session holds a subject id while an exam is in progress
    public bool check_subject_id_set_or_not(int subject_id)
    {
        return subject_id > 0;
    }

    // the user with this email and password hash, if any
    public DataTable get_login_user(string email, string password)
    {
        // The login page accepts only exactly one row, so two users with the same email and hash
        // get no sign-in.
        return get_table("select user_id, user_type from users where email=@p0 and password=@p1", email, password);
    }

    public bool check_current_password(string password, int user_id, string table)
    {
        return has_rows("select user_id from " + table + " where user_id=@p0 and password=@p1", user_id, password);
    }

    public bool change_password(string password, int user_id, string table)
    {
        // True only when the count is exactly 1; an unknown user_id gives 0 and false.
        return execute("update " + table + " set password=@p0 where user_id=@p1", password, user_id) == 1;
    }

    public DataTable fill_account_settings(int student_id)
    {
        return get_table("select * from users where user_id=@p0", student_id);
    }

    // true when another user has this email
    public bool check_unique_email_account_settings(string email, int student_id, string table)
    {
        // The user_id<>@p1 test leaves out the user's own row, so keeping one's own email is no
        // clash.
        return has_rows("select user_id from " + table + " where email=@p0 and user_id<>@p1", email, student_id);
    }

    // the caller hands sql fragments: TABLENAME, UPDATEVALUE and CONDITION
    public int update(Hashtable htble)
    {
        // No values are bound; a missing key yields null, which string concatenation adds as
        // nothing.
        return execute("update " + htble["TABLENAME"] + " set " + htble["UPDATEVALUE"] + " where " + htble["CONDITION"]);
    }

    public string get_profile_image(int student_id, string table)
    {
        // Rows[0] throws when no user has this id; a database null comes back as an empty string.
        return get_table("select profile_image from " + table + " where user_id=@p0", student_id).Rows[0]["profile_image"].ToString();
    }

    public bool change_profile_image(string path, int student_id, string table)
    {
        return execute("update " + table + " set profile_image=@p0 where user_id=@p1", path, student_id) == 1;
    }

    public DataTable Getsubjectlist()
    {
        return get_table("select subject_id, subject_name from subjects order by subject_name");
    }

    public DataTable get_subject_information(string subject_id)
    {
        return get_table("select * from subjects where subject_id=@p0", subject_id);
    }

    public bool check_real_exam_set_or_not(string subject_id)
    {
        return has_rows("select id from real_exams where fk_subject_id=@p0", subject_id);
    }

    // the latest real exam of the subject
    public Real_Exam_Detail get_real_exam_detail(string subject_id)
    {
        // Latest exam_date_time wins, and on equal times the higher id; with no exam Rows[0]
        // throws, so check_real_exam_set_or_not must come first.
        DataRow row = get_table("select * from real_exams where fk_subject_id=@p0 order by exam_date_time desc, id desc limit 1", subject_id).Rows[0];
        Real_Exam_Detail detail = new Real_Exam_Detail();
        detail.id = Convert.ToInt32(row["id"]);
        detail.fk_subject_id = Convert.ToInt32(row["fk_subject_id"]);
        detail.exam_title = row["exam_title"].ToString();
        detail.exam_date_time = Convert.ToDateTime(row["exam_date_time"]);
        detail.exam_expire_date_time = Convert.ToDateTime(row["exam_expire_date_time"]);
        // Kept as stored text, which the subject page shows as 01:00:00 in the tests.
        detail.exam_total_time = row["exam_total_time"].ToString();
        detail.link_id = row["link_id"].ToString();
        return detail;
    }

    public bool check_user_given_real_exam_or_not(int user_id, int subject_id, int exam_id)
    {
        return has_rows("select id from real_exam_results where fk_user_id=@p0 and fk_subject_id=@p1 and fk_exam_id=@p2", user_id, subject_id, exam_id);
    }

    // has the user a result of any real exam
    public bool check_exam_given_or_not(int user_id)
    {
        return has_rows("select id from real_exam_results where fk_user_id=@p0", user_id);
    }

    public DataTable get_given_exam_user_detail(int user_id, int exam_id)
    {
        return get_table("select * from real_exam_results where fk_user_id=@p0 and fk_exam_id=@p1", user_id, exam_id);
    }

    public DataTable get_given_exam_title(int user_id)
    {
        // The inner join drops results whose exam row no longer exists.
        return get_table("select e.exam_title, r.fk_exam_id from real_exam_results r join real_exams e on e.id=r.fk_exam_id where r.fk_user_id=@p0", user_id);
    }

    public DataTable get_student_result(int user_id, string exam_id)
    {
        // A null exam_id converts to 0 and so finds no rows; text that is not a number throws
        // FormatException.
        return get_given_exam_user_detail(user_id, Convert.ToInt32(exam_id));
    }

    // the exam's result rows with its title and the students' names, for the report
    public DataTable GetResult(string exam_id)
    {
        return get_table("select e.exam_title, u.first_name, u.last_name, r.* from real_exam_results r join real_exams e on e.id=r.fk_exam_id join users u on u.user_id=r.fk_user_id where r.fk_exam_id=@p0", exam_id);
    }
}
