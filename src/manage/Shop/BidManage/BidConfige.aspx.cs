/*
 * Loads three values under the xml root of ComeSendList.config into the text boxes on first load,
 * and writes the edited text back to the same nodes when the button is clicked. Both handlers find
 * the nodes by the same XPath names. A node missing from the file leaves its box empty on load and
 * is skipped on save, because nodes are never created.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Components;

public class manage_Shop_BidManage_BidConfige : CustomerPageAction, System.Web.SessionState.IRequiresSessionState
{
    protected Label Label1;
    protected TextBox txtVal;
    protected RegularExpressionValidator RegularExpressionValidator4;
    protected TextBox txtPoint;
    protected RegularExpressionValidator RegularExpressionValidator2;
    protected TextBox txtShopNum;
    protected RegularExpressionValidator RegularExpressionValidator1;
    protected Button btn;

    B_Admin badmin = new B_Admin();
    protected void Page_Load(object sender, EventArgs e)
    {
        Call.SetBreadCrumb(Master, "<li><a href='" + customPath2 + "I/Main.aspx'>工作台</a></li>" + "<li><a href='" + customPath2 + "I/shop/ProductManage.aspx'>商城管理</a></li>" + "<li><a href='Interference.aspx'>竞拍管理</a></li><li>竞拍信息配置</li>");
        // The login check runs on every request, before any config value is read or shown.
        badmin.CheckIsLogin();
        // Only the first request fills the boxes. On postback the boxes keep the user's edits, so
        // btn_Click writes the typed values rather than the ones re-read from the file.
        if (!IsPostBack)
        {
            XmlDocument CountDoc = new XmlDocument();
            // Here the path is resolved from the site root. btn_Click instead resolves a path
            // three folders above this page's folder.
            CountDoc.Load(Server.MapPath("/Config/ComeSendList.config"));
            XmlNode XmlNodeUserVal = CountDoc.SelectSingleNode("xml/UserVal");
            XmlNode XmlNodeUserShopNum = CountDoc.SelectSingleNode("xml/UserShopNum");
            XmlNode XmlNodeUserPoint = CountDoc.SelectSingleNode("xml/Userpoint");
            if (XmlNodeUserVal != null) 
            {
                txtVal.Text = XmlNodeUserVal.InnerText;
            }
            if (XmlNodeUserShopNum != null) 
            {
                txtShopNum.Text = XmlNodeUserShopNum.InnerText;
            }
            if (XmlNodeUserPoint != null)
            {
                txtPoint.Text = XmlNodeUserPoint.InnerText;
            }
        }
    }
    protected void btn_Click(object sender, EventArgs e)
    {
        XmlDocument CountDoc = new XmlDocument();
        // The document is reloaded on click rather than kept from Page_Load, so nodes other than
        // these three are saved back as they are in the file.
        CountDoc.Load(Server.MapPath("../../../Config/ComeSendList.config"));

        XmlNode XmlNodeUserVal = CountDoc.SelectSingleNode("xml/UserVal");
        if (XmlNodeUserVal != null)
        {
            XmlNodeUserVal.InnerText = txtVal.Text;
        }
        XmlNode XmlNodeUserShopNum = CountDoc.SelectSingleNode("xml/UserShopNum");
        if (XmlNodeUserShopNum != null)
        {
            XmlNodeUserShopNum.InnerText = txtShopNum.Text;
        }
        XmlNode XmlNodeUserPoint = CountDoc.SelectSingleNode("xml/Userpoint");
        if (XmlNodeUserPoint != null)
        {
            XmlNodeUserPoint.InnerText = txtPoint.Text;
        }
        // The whole document is rewritten with the box contents stored as plain text, unchanged.
        CountDoc.Save(Server.MapPath("../../../Config/ComeSendList.config"));
        // The key string only names the script block, and the alert confirms the save after the
        // postback.
        ClientScript.RegisterClientScriptBlock(this.GetType(), "scritp", "<script>alert('保存成功')</script>");

    }
}
