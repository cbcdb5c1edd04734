using System;
using System.Collections;
using System.Data;
using System.Web.Configuration;
using MySqlConnector;

// business layer: every query of the student pages
public class Bussineslayer
{
    string connection_string = WebConfigurationManager.ConnectionStrings["online_exam"].ConnectionString;

    // run a query with its values as parameters @p0, @p1, ... and return its rows
    DataTable get_table(string query, params object[] values)
    {
        DataTable dt = new DataTable();
        using (MySqlConnection con = new MySqlConnection(connection_string))
        {
            new MySqlDataAdapter(command(query, con, values)).Fill(dt);
        }
        return dt;
    }

    MySqlCommand command(string query, MySqlConnection con, object[] values)
    {
        MySqlCommand cmd = new MySqlCommand(query, con);
        for (int i = 0; i < values.Length; i++)
        {
            cmd.Parameters.AddWithValue("@p" + i, values[i]);
        }
        return cmd;
    }

    // the session holds a user id once the user signed in
    public bool logged_in(int user_id)
    {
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
        return get_table("select user_id, user_type from users where email=@p0 and password=@p1", email, password);
    }
}
