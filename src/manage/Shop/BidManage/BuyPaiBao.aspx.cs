/*
 * Lists packages ten per page in a repeater, first deleting one when the query string carries
 * menu=del and an id. Page_Load removes the group, reloads every package through B_Package and
 * hands the table to Page_list. Page_list chooses the page from the posted dropdown or the
 * CurrentPage query value, binds the repeater and writes the navigation links and counters into
 * labels.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EvreTix.Components;
using EvreTix.BLL;
using EvreTix.Common;

public class manage_Shop_BidManage_BuyPaiBao : CustomerPageAction, System.Web.SessionState.IRequiresSessionState
{
    protected Repeater Repeater1;
    protected Label Allnum;
    protected Label Toppage;
    protected Label Prevpage;
    protected Label Downpage;
    protected Label Endpage;
    protected Label Nowpage;
    protected Label PageCount;
    protected Label Label1;
    protected DropDownList DropDownList1;

    B_Admin badmin = new B_Admin();
    B_Package pll = new B_Package();
    //网站上传路径
    public string uploadDir = SiteConfig.SiteOption.UploadDir;
    protected void Page_Load(object sender, EventArgs e)
    {
        Call.SetBreadCrumb(Master, "<li><a href='" + customPath2 + "I/Main.aspx'>工作台</a></li>" + "<li><a href='" + customPath2 + "I/shop/ProductManage.aspx'>商城管理</a></li>" + "<li><a href='Interference.aspx'>竞拍管理</a></li><li>宝点套餐    <a href=\"AddPaibao.aspx\">[添加套餐]</a></li>");
        badmin.CheckIsLogin();

        // Deletion runs before the reload, so the list shown afterwards no longer contains the
        // removed group.
        if (Request.QueryString["menu"] == "del")
        {
            int packageIds = DataConverter .CLng (Request.QueryString["id"]);

            pll.DeleteByGroupID(packageIds);
        }

        DataTable dt;


        dt = pll.Select_All();
        // When there are no rows, Page_list is skipped, so the repeater, counters and dropdown
        // stay unbound.
        if ((dt != null) && (dt.Rows.Count > 0))
        {
            Page_list(dt);
        }

        if (dt != null)
        {
            dt.Dispose();
        }
    }

    public void Page_list(DataTable Cll)
    {


        int Currentpage;

        int currentpageindex = 0;

        // A posted dropdown value takes priority over the link's query value. Convert.ToInt32 of a
        // missing query value gives 0, which the check below turns into page 1.
        if (Request.Form[DropDownList1.UniqueID] != null)
        {
            currentpageindex = Convert.ToInt32(Request.Form[DropDownList1.UniqueID]);
        }
        else
        {
            // The links below write Currentpage while this line reads CurrentPage. ASP.NET query
            // lookups ignore case, so the two match.
            currentpageindex = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }

        Currentpage = currentpageindex;
        if (Currentpage <= 0)
        {
            Currentpage = 1;
        }

        //开始设置分页控件
        PagedDataSource objpds = new PagedDataSource();
        objpds.DataSource = Cll.DefaultView;
        objpds.AllowPaging = true;
        objpds.PageSize = 10;

        // PagedDataSource counts pages from 0, while Currentpage counts from 1.
        objpds.CurrentPageIndex = Currentpage - 1;

        Repeater1.DataSource = objpds;

        Repeater1.DataBind();
        Allnum.Text = Cll.DefaultView.Count.ToString();


        // For example, with 25 rows and 10 per page, PageCount is 3. On page 3 the next link stays
        // at 3 and Downpage is disabled. On page 1 the previous link becomes 0 and Prevpage is
        // disabled.
        int totalnum = objpds.PageCount;
        int prevpagenum = Currentpage - 1;
        int nextpagenum = Currentpage + 1;

        int lastpagenum = totalnum;


        if (totalnum <= Currentpage)
        {
            //如果总页数小于等于当前页，下一页显示为当前页
            nextpagenum = totalnum;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }

        if (prevpagenum <= 0)
        {
            //如果上一页小于等于0，上一页显示为0
            prevpagenum = 0;
            Prevpage.Enabled = false;
        }
        else
        {
            Prevpage.Enabled = true;
        }
        // The first-page link passes 0, which the next request maps back to page 1.
        Toppage.Text = "<a href=?Currentpage=" + 0 + ">首页</a>";
        Prevpage.Text = "<a href=?Currentpage=" + prevpagenum + ">上一页</a>";
        Downpage.Text = "<a href=?Currentpage=" + nextpagenum + ">下一页</a>";
        Endpage.Text = "<a href=?Currentpage=" + lastpagenum + ">尾页</a>";
        Nowpage.Text = Currentpage.ToString();
        PageCount.Text = totalnum.ToString();
        Label1.Text = objpds.PageSize.ToString();
        // Page numbers are added only on the first load, and later postbacks do not rebuild the
        // list.
        if (!Page.IsPostBack)
        {
            for (int i = 1; i <= totalnum; i++)
            {
                DropDownList1.Items.Add(i.ToString());
            }
        }
    }
}
