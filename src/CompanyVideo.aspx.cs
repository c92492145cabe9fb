/*
 * Shows the logged-in user's video records in a grid, ten per page, with first, previous, next and
 * last links and a page drop-down. Page_Load checks the login, fills the site and user name
 * labels, and on first load queries the rows for the user's ID and passes them to Bind. Bind takes
 * the requested page from the posted drop-down or the query string. Picking a drop-down entry
 * redirects back here with that number in the query string.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ZoomLa.BLL;
using ZoomLa.Common;

public partial class CN_nite_CompanyVideo : System.Web.UI.Page
{
    B_User buser = new B_User();
    B_VideoInfo bnvi = new B_VideoInfo();
    protected void Page_Load(object sender, EventArgs e)
    {
        buser.CheckIsLogin();
        LblSiteName.Text = ZoomLa.Components.SiteConfig.SiteInfo.SiteName;
        ZoomLa.Model.M_UserInfo mu = buser.GetLogin();
        if (mu.IsNull)
        { Response.Redirect("Login.aspx"); }
        else
        {
            LblUserName.Text = mu.UserName;
        }
        if (!IsPostBack)
        {
            // Only the ID, title and upload time columns are requested. When no rows come back,
            // Bind is skipped and the grid and pager stay unfilled.
            DataTable dt = bnvi.Select_Where(" UserID=" + buser.GetLogin().UserID, "Vid,VidTitle,Uploadtime", "");
            if (dt != null && dt.Rows.Count > 0)
            {
                Bind(dt);
            }
        }
    }
    private void Bind(DataTable dt)
    {
        int CurrentPage;
        if (Request.Form["DropDownList1"] != null)
        {
            CurrentPage = Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else
        {
            CurrentPage = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }
        int page = CurrentPage;
        // A missing or zero number becomes page 1, which is also where the first-page link
        // (Currentpage=0) lands.
        if (page <= 0) page = 1;
        PagedDataSource ps = new PagedDataSource();

        ps.DataSource = dt.DefaultView;
        ps.AllowPaging = true;
        ps.PageSize = 10;
        ps.CurrentPageIndex = page - 1;
        gvCard.DataSource = ps;
        gvCard.DataBind();
        Allnum.Text = dt.DefaultView.Count.ToString();
        int pagecount = ps.PageCount;
        int back = page - 1;
        int next = page + 1;
        // Example: 25 rows give 3 pages. On page 3, next is held at 3 and its link is disabled. On
        // page 1, back becomes 0 and Nextpage, which holds the previous-page link, is disabled.
        if (pagecount <= page)
        {
            next = pagecount;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }
        if (back <= 0)
        {
            back = 0;
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }
        Toppage.Text = "<a href=?Currentpage=0>首页</a>";
        Nextpage.Text = "<a href=?Currentpage=" + back + ">上一页</a>";
        Downpage.Text = "<a href=?Currentpage=" + next + ">下一页</a>";
        Endpage.Text = "<a href=?Currentpage=" + pagecount + ">尾页</a>";
        Nowpage.Text = page.ToString();
        PageSize.Text = pagecount.ToString();
        pagess.Text = ps.PageSize.ToString();
        if (this.Page.IsPostBack == false)
        {
            for (int i = 1; i <= pagecount; i++)
            {
                DropDownList1.Items.Add(i.ToString());
            }
        }
        DropDownList1.SelectedValue = CurrentPage.ToString();
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The key is spelled Currentpage here and CurrentPage in Bind; both work because
        // query-string lookup ignores case.
        Response.Redirect("CompanyVideo.aspx?Currentpage=" + DropDownList1.SelectedValue);
    }
}
