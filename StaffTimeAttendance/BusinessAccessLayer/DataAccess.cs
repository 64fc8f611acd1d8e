using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using Npgsql;

namespace BusinessAccessLayer
{
    /// <summary>
    /// Runs the data classes' SQL on the database of the connection string "StaffTimeAttendance";
    /// the values are bound in order as @p0, @p1, ...
    /// </summary>
    internal static class DataAccess
    {
        private static string ConnectionString
        {
            get { return ConfigurationManager.ConnectionStrings["StaffTimeAttendance"].ConnectionString; }
        }

        /// <summary>Each result set of the SQL as a table: Table, Table1, ...</summary>
        internal static DataSet Select(string sql, params object[] values)
        {
            DataSet ds = new DataSet();
            using (NpgsqlConnection con = new NpgsqlConnection(ConnectionString))
            using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(Command(sql, con, values)))
                da.Fill(ds);
            return ds;
        }

        /// <summary>The number of rows that the SQL changed.</summary>
        internal static int Execute(string sql, params object[] values)
        {
            using (NpgsqlConnection con = new NpgsqlConnection(ConnectionString))
            {
                con.Open();
                return Command(sql, con, values).ExecuteNonQuery();
            }
        }

        /// <summary>" AND " the condition with the value bound to its @p; nothing when the value is empty.</summary>
        internal static string Narrow(string condition, object value, List<object> values)
        {
            if (Convert.ToString(value) == string.Empty)
                return string.Empty;
            values.Add(value);
            return " AND " + condition.Replace("@p", "@p" + (values.Count - 1));
        }

        private static NpgsqlCommand Command(string sql, NpgsqlConnection con, object[] values)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(sql, con);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("p" + i, values[i]);
            return cmd;
        }
    }
}
