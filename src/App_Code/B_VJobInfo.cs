/*
 * Reads the Jendtime of one job from ZL_VJobInfo by JobID into an M_VJobInfo, whose Jendtime stays
 * null when no row matches.
 */
using System.Data;
using Mono.Data.Sqlite;
using ZoomLa.Common;
using ZoomLa.Model;

namespace ZoomLa.BLL
{
    public class B_VJobInfo
    {
        public M_VJobInfo GetSelect(int jobID)
        {
            DataTable dt = SqlHelper.ExecuteTable("select Jendtime from ZL_VJobInfo where JobID=@JobID", new SqliteParameter("@JobID", jobID));
            M_VJobInfo info = new M_VJobInfo();
            if (dt.Rows.Count > 0)
            {
                // Only the first row is read, and a DBNull column becomes an empty string.
                info.Jendtime = dt.Rows[0]["Jendtime"].ToString();
            }
            return info;
        }
    }
}
