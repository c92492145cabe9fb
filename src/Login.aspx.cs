/*
 * Handles the login button: it rejects empty fields, checks the name and password through B_User,
 * and on a match issues a non-persistent Forms ticket and redirects.
 */
using System;
using System.Web.Security;
using ZoomLa.BLL;

public partial class CN_nite_Login : System.Web.UI.Page
{
    B_User buser = new B_User();
    protected void BtnLogin_Click(object sender, EventArgs e)
    {
        if (TxtUserName.Text == "" || TxtPassword.Text == "")
        {
            // Returns before any query when either field is empty.
            LblMessage.Text = "请输入用户名和密码";
            return;
        }
        ZoomLa.Model.M_UserInfo mu = buser.GetLoginUser(TxtUserName.Text, TxtPassword.Text);
        if (mu.IsNull)
        {
            // The same message appears whether the name or the password is wrong, because
            // GetLoginUser matches both at once.
            LblMessage.Text = "用户名或密码错误";
        }
        else
        {
            // The ticket's name is the UserID, which B_User.GetLogin reads.
            FormsAuthentication.RedirectFromLoginPage(mu.UserID.ToString(), false);
        }
    }
}
