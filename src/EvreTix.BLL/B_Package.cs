/*
 * Reads every Package row ordered by ID, and deletes the one Package row whose ID equals the value
 * bound as a parameter.
 */
using System.Data;
using EvreTix.BLL.DAL;
using Mono.Data.Sqlite;

namespace EvreTix.BLL
{
    public class B_Package
    {
        public DataTable Select_All()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM Package ORDER BY ID");
        }

        public void DeleteByGroupID(int id)
        {
            SqlHelper.ExecuteNonQuery("DELETE FROM Package WHERE ID=@ID", new SqliteParameter("@ID", id));
        }
    }
}
