/*
 * Looks up one user by UserID and maps the UserID and UserName columns into an M_UserInfo.
 */
using System;
using System.Data;
using EvreTix.BLL.DAL;
using EvreTix.Model;
using Mono.Data.Sqlite;

namespace EvreTix.BLL
{
    public class B_User
    {
        public M_UserInfo GetUserByUserID(int userID)
        {
            DataTable dt = SqlHelper.ExecuteTable("SELECT UserID, UserName FROM Users WHERE UserID=@UserID", new SqliteParameter("@UserID", userID));
            // With no matching row this returns null rather than throwing, so callers must check
            // for it; only the first row is read.
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            M_UserInfo info = new M_UserInfo();
            info.UserID = Convert.ToInt32(dt.Rows[0]["UserID"]);
            info.UserName = dt.Rows[0]["UserName"].ToString();
            return info;
        }
    }
}
