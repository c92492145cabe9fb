using System;
using System.Data;
using System.Web;
using System.Web.Security;
using Mono.Data.Sqlite;
using ZoomLa.Common;
using ZoomLa.Model;

namespace ZoomLa.BLL
{
    public class B_User
    {
        // Sends a visitor who is not logged in to Login.aspx, which returns him to this page.
        public void CheckIsLogin()
        {
            if (GetLogin().IsNull)
            {
                HttpContext context = HttpContext.Current;
                context.Response.Redirect(FormsAuthentication.LoginUrl + "?ReturnUrl=" + HttpUtility.UrlEncode(context.Request.RawUrl));
            }
        }
        // The user of the Forms ticket, whose name is the UserID; IsNull when nobody is logged in.
        public M_UserInfo GetLogin()
        {
            return GetUserByUserID(DataConverter.CLng(HttpContext.Current.User.Identity.Name));
        }
        public M_UserInfo GetUserByUserID(int userID)
        {
            return GetUser("UserID=@UserID", new SqliteParameter("@UserID", userID));
        }
        // The user with this name and password; IsNull when either is wrong.
        public M_UserInfo GetLoginUser(string userName, string password)
        {
            string md5 = FormsAuthentication.HashPasswordForStoringInConfigFile(password, "MD5").ToLower();
            return GetUser("UserName=@UserName and UserPwd=@UserPwd", new SqliteParameter("@UserName", userName), new SqliteParameter("@UserPwd", md5));
        }
        private M_UserInfo GetUser(string where, params SqliteParameter[] sp)
        {
            DataTable dt = SqlHelper.ExecuteTable("select UserID,UserName,CompanyName from ZL_User where " + where, sp);
            M_UserInfo mu = new M_UserInfo();
            mu.IsNull = dt.Rows.Count == 0;
            if (!mu.IsNull)
            {
                mu.UserID = Convert.ToInt32(dt.Rows[0]["UserID"]);
                mu.UserName = dt.Rows[0]["UserName"].ToString();
                mu.CompanyName = dt.Rows[0]["CompanyName"].ToString();
            }
            return mu;
        }
    }
}
