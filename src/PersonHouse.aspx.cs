/*
 * Lists the video-house rows whose RJob is among the job IDs that ZL_Vinvite records for the
 * logged-in user, ten per page. It uses the same pager, drop-down and redirect scheme as the video
 * listing. Page_Load checks the login, queries on first load and hands non-empty results to Bind.
 * The protected helpers each format a single value: they turn a user ID into a company name, a
 * flag into an open or closed label, a start time into a range that ends at the job's Jendtime,
 * and a flag into a room link.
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

public partial class CN_nite_PersonHouse : System.Web.UI.Page
{
    B_Vinvite bv=new B_Vinvite();
    B_VideoHouse bvh = new B_VideoHouse();
    protected int userid;
    protected B_User buser = new B_User();
    B_VJobInfo bvji = new B_VJobInfo();
    protected void Page_Load(object sender, EventArgs e)
    {
        buser.CheckIsLogin();
        LblSiteName.Text = ZoomLa.Components.SiteConfig.SiteInfo.SiteName;
        ZoomLa.Model.M_UserInfo mu = buser.GetLogin();
        if (mu.IsNull)
        {
            Response.Redirect("Login.aspx");
        }
        if (!IsPostBack)
        {
            // userid is assigned only on first load, so it stays 0 on postbacks.
            userid = buser.GetLogin().UserID;
            // The subquery keeps houses whose RJob matches a JobID in ZL_Vinvite rows carrying
            // this user's ID, and all columns are returned.
            DataTable dt = bvh.Select_Where(" RJob in (select JobID from ZL_Vinvite where UserID=" + userid + ")", " * ", "");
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
        // As in the video listing, a missing or zero number becomes page 1, so the first-page link
        // with 0 still shows page 1.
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
        // Example: 12 rows give 2 pages. On page 2, next stays 2 and Downpage is disabled, while
        // back is 1, so the previous link stays enabled.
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
        Response.Redirect("PersonHouse.aspx?Currentpage=" + DropDownList1.SelectedValue);
    }
    protected string GetComapny(string cid)
    {
        // The ID string goes through DataConverter.CLng before the lookup, and the user's
        // CompanyName is returned unchanged.
        return buser.GetUserByUserID(DataConverter.CLng(cid)).CompanyName;
    }
    protected string GetE(string eid)
    {
        // Only the exact string "1" counts as open (开启). Every other value, including null, reads
        // as closed (关闭).
        if (eid == "1")
        {
            return "开启";
        }
        return "关闭";
    }
    protected string GetTime(string time,string jid)
    {
        if (!string.IsNullOrEmpty(time))
        {
            // A null or empty start time returns an empty string without any job lookup. Otherwise
            // the job's Jendtime follows the start time after a tilde.
            return time + " ~ " + bvji.GetSelect(DataConverter.CLng(jid)).Jendtime;
        }
        return "";
    }
    protected string GetHouse(string eid, string rid, string jid)
    {
        // A flag of "1" builds a link to Flex/VideoChatClient.aspx that passes rid and jid as Rid
        // and Jid. Any other flag gives plain text saying the room is not open.
        if (eid == "1")
        {
            return "<a href=\"Flex/VideoChatClient.aspx?Rid=" + rid + "&Jid=" + jid + "\">进入房间</a>";
        }
        return "房间未开启";

    }
}
