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
        badmin.CheckIsLogin();
        if (!IsPostBack)
        {
            XmlDocument CountDoc = new XmlDocument();
            CountDoc.Load(Server.MapPath("/Config/ComeSendList.config"));
            XmlNode  SouthXmlNodeUserVal  = CountDoc.SelectSingleNode("xml/UserVal");
            XmlNode  SouthXmlNodeUserShopNum  = CountDoc.SelectSingleNode("xml/UserShopNum");
            XmlNode SouthXmlNodeUserPoint = CountDoc.SelectSingleNode("xml/Userpoint");
            if (SouthXmlNodeUserVal != null) 
            {
                txtVal.Text = SouthXmlNodeUserVal.InnerText;
            }
            if (SouthXmlNodeUserShopNum != null) 
            {
                txtShopNum.Text = SouthXmlNodeUserShopNum.InnerText;
            }
            if (SouthXmlNodeUserPoint != null)
            {
                txtPoint.Text = SouthXmlNodeUserPoint.InnerText;
            }
        }
    }
    protected void btn_Click(object sender, EventArgs e)
    {
        XmlDocument CountDoc = new XmlDocument();
        CountDoc.Load(Server.MapPath("../../../Config/ComeSendList.config"));

        XmlNode SouthXmlNodeUserVal = CountDoc.SelectSingleNode("xml/UserVal");
        if (SouthXmlNodeUserVal != null)
        {
            SouthXmlNodeUserVal.InnerText = txtVal.Text;
        }
        XmlNode SouthXmlNodeUserShopNum = CountDoc.SelectSingleNode("xml/UserShopNum");
        if (SouthXmlNodeUserShopNum != null)
        {
            SouthXmlNodeUserShopNum.InnerText = txtShopNum.Text;
        }
        XmlNode SouthXmlNodeUserPoint = CountDoc.SelectSingleNode("xml/Userpoint");
        if (SouthXmlNodeUserPoint != null)
        {
            SouthXmlNodeUserPoint.InnerText = txtPoint.Text;
        }
        CountDoc.Save(Server.MapPath("../../../Config/ComeSendList.config"));
        ClientScript.RegisterClientScriptBlock(this.GetType(), "scritp", "<script>alert('保存成功')</script>");

    }
}
