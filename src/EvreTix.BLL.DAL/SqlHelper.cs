/*
 * Runs SQL against the SQLite database named by the "Connection" connection string. Each call
 * opens its own connection through Command, binds the given parameters, runs the statement and
 * then disposes both the command and the connection, so nothing is held between calls.
 */
using System.Configuration;
using System.Data;
using Mono.Data.Sqlite;

namespace EvreTix.BLL.DAL
{
    public class SqlHelper
    {
        static SqliteCommand Command(string sql, SqliteParameter[] parameters)
        {
            SqliteConnection conn = new SqliteConnection(ConfigurationManager.ConnectionStrings["Connection"].ConnectionString);
            conn.Open();
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            cmd.Parameters.AddRange(parameters);
            return cmd;
        }

        public static DataTable ExecuteTable(string sql, params SqliteParameter[] parameters)
        {
            // The second using disposes the connection that Command opened, which callers never
            // see.
            using (SqliteCommand cmd = Command(sql, parameters))
            using (cmd.Connection)
            {
                DataTable dt = new DataTable();
                dt.Load(cmd.ExecuteReader());
                return dt;
            }
        }

        public static int ExecuteNonQuery(string sql, params SqliteParameter[] parameters)
        {
            using (SqliteCommand cmd = Command(sql, parameters))
            using (cmd.Connection)
            {
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
