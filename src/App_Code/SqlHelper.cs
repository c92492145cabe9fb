/*
 * Builds select statements and runs them on SQLite, returning each result as a filled DataTable.
 */
using System.Configuration;
using System.Data;
using Mono.Data.Sqlite;

namespace ZoomLa.Common
{
    // Runs queries on the "Connection" connection string of Web.config (SQLite through Mono.Data.Sqlite).
    public static class SqlHelper
    {
        public static DataTable ExecuteTable(string sql, params SqliteParameter[] sp)
        {
            // Each call opens its own connection, and the using block disposes of it once the
            // table has been filled.
            using (SqliteConnection conn = new SqliteConnection(ConfigurationManager.ConnectionStrings["Connection"].ConnectionString))
            {
                SqliteDataAdapter da = new SqliteDataAdapter(sql, conn);
                da.SelectCommand.Parameters.AddRange(sp);
                DataTable dt = new DataTable();
                // Fill opens and closes the connection by itself, so no explicit Open call is
                // needed.
                da.Fill(dt);
                return dt;
            }
        }
        public static DataTable Select_Where(string table, string where, string fields, string order)
        {
            string sql = "select " + fields + " from " + table + " where " + where;
            // With fields "*", where "1=1" and an empty order, the query is "select * from T where
            // 1=1" with no order by clause.
            if (!string.IsNullOrEmpty(order))
            {
                sql += " order by " + order;
            }
            // The query runs with no parameters, so every value must already be in the where text.
            return ExecuteTable(sql);
        }
    }
}
