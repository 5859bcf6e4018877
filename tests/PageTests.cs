/*
 * Drives the admin pages end to end through a shared Site and a cookie-keeping Browser, checking
 * the rendered HTML and what lands in the database and config files. Packages reseeds twelve
 * Package rows, and InterferenceInMode2 reseeds two users and rewrites ShopConfig.config. Posts
 * use the full names that ASP.NET gives controls inside the master page's Content placeholder,
 * hence the C prefix.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

public class PageTests : IClassFixture<Site>
{
    const string Pages = "/manage/Shop/BidManage/", C = "ctl00$Content$";
    readonly Site site;

    public PageTests(Site site)
    {
        this.site = site;
    }

    /// <summary>
    /// Joins the text of the named child elements with commas; a missing element gives an empty
    /// entry.
    /// </summary>
    string Xml(string file, params string[] names)
    {
        XElement xml = XElement.Load(site.Dir + "/Config/" + file);
        return string.Join(",", names.Select(n => (string)xml.Element(n)));
    }

    [Fact]
    public void BidConfigeShowsAndSavesTheSettingsFile()
    {
        Browser b = new Browser(site);
        b.Get(Pages + "BidConfige.aspx");
        Assert.Equal("/manage/Login.aspx", b.At.AbsolutePath);
        b = new Browser(site, true);
        Assert.Contains("<li>竞拍信息配置</li>", b.Get(Pages + "BidConfige.aspx"));
        // The post also carries the hidden fields that Browser copies from the page, so it acts as
        // a real postback.
        b.Post(C + "txtVal", "5", C + "txtShopNum", "6", C + "txtPoint", "7", C + "btn", "保存");
        Assert.Equal("5,6,7", Xml("ComeSendList.config", "UserVal", "UserShopNum", "Userpoint"));
        Assert.Contains("value=\"6\" name=\"" + C + "txtShopNum\"", b.Get(Pages + "BidConfige.aspx"));
    }

    [Fact]
    public void SignInGateSendsAnonymousVisitorsToSignInAndBack()
    {
        Browser b = new Browser(site);
        b.Get(Pages + "Interference.aspx");
        Assert.Equal("/manage/Login.aspx", b.At.AbsolutePath);
        b.Get(Pages + "BuyPaiBao.aspx");
        // A wrong password keeps the visitor on the sign-in page with the error. The next post
        // goes to the same URL, still holding ReturnUrl, so it lands back on BuyPaiBao.aspx.
        b.Post("txtName", "admin", "txtPassword", "wrong", "btnLogin", "登录");
        Assert.Contains("用户名或密码错误", b.Html);
        b.Post("txtPassword", "admin888", "btnLogin", "登录");
        Assert.Equal(Pages + "BuyPaiBao.aspx", b.At.AbsolutePath);
    }

    Browser Packages(bool signIn, string query = "")
    {
        // The recursive CTE counts 1 to 12 and inserts one row per i, with columns i, 'P'||i,
        // i||'.jpg', i and i, so the IDs run from 1 to 12.
        site.Sql("DELETE FROM Package; WITH n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 12) INSERT INTO Package SELECT i, 'P' || i, i || '.jpg', i, i FROM n;");
        Browser b = new Browser(site, signIn);
        b.Get(Pages + "BuyPaiBao.aspx" + query);
        return b;
    }

    static int Rows(string html)
    {
        // Counts the delete links; each listed package row is expected to carry one.
        return Regex.Matches(html, "menu=del&amp;id=\\d").Count;
    }

    [Fact]
    public void AnonymousDeleteDeletesNothing()
    {
        Packages(false, "?menu=del&id=3");
        Assert.Equal("12", site.Sql("SELECT COUNT(*) FROM Package"));
    }

    [Fact]
    public void BuyPaiBaoPagesByLinkAndDropDown()
    {
        Browser b = Packages(true);
        Assert.Contains("Allnum\">12</span>", b.Html);
        // 12 rows at 10 per page give 2 pages, so page 2 shows the remaining 2 rows.
        Assert.Contains("Nowpage\">1</span>/<span id=\"ctl00_Content_PageCount\">2<", b.Html);
        Assert.Equal(10, Rows(b.Html));
        // Follows the href inside the Downpage element, a query string appended to the page path.
        b.Get(Pages + "BuyPaiBao.aspx" + Regex.Match(b.Html, "Downpage\"[^>]*><a href=([^>]+)>").Groups[1].Value);
        Assert.Equal(2, Rows(b.Html));
        Assert.Contains("id=12\"", b.Html);
        b.Get(Pages + "BuyPaiBao.aspx");
        b.Post(C + "DropDownList1", "2", "__EVENTTARGET", C + "DropDownList1");
        Assert.Equal(2, Rows(b.Html));
    }

    [Fact]
    public void BuyPaiBaoDeletesOnlyAValidPackageID()
    {
        // A non-numeric id must leave all 12 rows; a valid id removes only that row, and the total
        // drops to 11.
        Browser b = Packages(true, "?menu=del&id=abc");
        Assert.Equal("12", site.Sql("SELECT COUNT(*) FROM Package"));
        b.Get(Pages + "BuyPaiBao.aspx?menu=del&id=3");
        Assert.Equal("1,2,4,5,6,7,8,9,10,11,12", site.Sql("SELECT group_concat(ID) FROM Package"));
        Assert.Contains("Allnum\">11</span>", b.Html);
    }

    Browser InterferenceInMode2()
    {
        site.Sql("DELETE FROM Users; INSERT INTO Users VALUES (1, '张三'), (2, '李四');");
        // Mode 2 with users 1 and 2 stored; Pnum is the only count field that is set.
        File.WriteAllText(site.Dir + "/Config/ShopConfig.config", "<ShopConfigInfo><Start>2</Start><User>1,2</User><Pnum>8</Pnum><Price>1</Price><Interval>10</Interval></ShopConfigInfo>");
        Browser b = new Browser(site, true);
        b.Get(Pages + "Interference.aspx");
        return b;
    }

    static string Shown(string html)
    {
        // Concatenates the names of the count fields that are rendered, so "pnum" means only that
        // field is visible.
        return string.Concat(new[] { "pnum", "mnum", "snum" }.Where(f => html.Contains("id=\"ctl00_Content_" + f + "\"")));
    }

    [Fact]
    public void InterferenceShowsTheStoredSettings()
    {
        string html = InterferenceInMode2().Html;
        Assert.Equal("pnum", Shown(html));
        Assert.Contains("value=\"8\" name=\"" + C + "txt_Pnum\"", html);
        Assert.Contains("<option selected=\"selected\" value=\"1\">张三</option>", html);
        Assert.Contains("<option selected=\"selected\" value=\"2\">李四</option>", html);
    }

    [Fact]
    public void InterferenceModeChangeShowsOnlyThatModesField()
    {
        Browser b = InterferenceInMode2();
        Assert.Equal("snum", Shown(b.Post(C + "Start", "4")));
    }

    [Fact]
    public void InterferenceSavesTheFormWithTheSelectedUsers()
    {
        Browser b = InterferenceInMode2();
        // Switching to mode 3 first renders txt_Mnum, which mode 2 hid, before the save post fills
        // it.
        b.Post(C + "Start", "3");
        b.Post(C + "Start", "3", C + "ListBox1", "1", C + "ListBox1", "2", C + "Times", "4", C + "txt_Mnum", "9", C + "Price", "0.5", C + "Interval", "30", C + "Button1", "保存");
        Assert.Equal("3,1,2,4,9,0.5,30", Xml("ShopConfig.config", "Start", "User", "Times", "Mnum", "Price", "Interval"));
        Assert.Equal("mnum", Shown(b.Get(Pages + "Interference.aspx")));
        Assert.Contains("value=\"9\" name=\"" + C + "txt_Mnum\"", b.Html);
        // Only user 2 is selected here, so the saved User list must shrink to "2" and not keep 1.
        b.Post(C + "ListBox1", "2", C + "Price", "0.5", C + "Interval", "30", C + "Button1", "保存");
        Assert.Equal("2", Xml("ShopConfig.config", "User"));
    }
}
