/*
 * Lets an admin view and edit the shop's bid interference settings. On first load, Page_Load reads
 * the stored configuration into the controls. It shows or hides the t1–t3 rows and the
 * mnum/pnum/snum fields by the Start value, and fills ListBox1 from a comma-separated user ID
 * string. Button1_Click copies the controls back into a freshly loaded configuration and saves it.
 * RadioButtonList1_SelectedIndexChanged applies the same visibility rules when Start changes.
 */
using System;
using EvreTix.BLL;
using EvreTix.BLL.DAL;
using EvreTix.Components;
using EvreTix.Model;


public partial class manage_Shop_Interference : CustomerPageAction
{
    B_User ull = new B_User();
    B_Admin badmin = new B_Admin();
    
    protected void Page_Load(object sender, EventArgs e)
    {
        Call.SetBreadCrumb(Master, "<li><a href='" + customPath2 + "I/Main.aspx'>工作台</a></li><li><a href='" + customPath2 + "I/shop/ProductManage.aspx'>商城管理</a></li><li><a href='Interference.aspx'>竞拍管理</a></li><li>用户干扰设置</li>");

        // Runs on every request, postbacks included, before any configuration is read or saved.
        badmin.CheckIsLogin();

        if (!IsPostBack)
        {
            // Hiding all three rows first means a Start value other than "1" to "4", which the
            // switch below has no case for, leaves them hidden.
            t1.Visible = false;
            t2.Visible = false;
            t3.Visible = false;
            
            ShopOption model_so = new ShopOption();
            ShopConfigInfo model = model_so.ShopCoinfig();
            Start.SelectedValue = model.Start;
            // Mode "1" hides the rows; "2" shows only pnum, "3" only mnum and "4" only snum. This
            // mapping must stay in step with the copy in RadioButtonList1_SelectedIndexChanged.
            switch (model.Start)
            {
                case "1":
                    t1.Visible = false;
                    t2.Visible = false;
                    t3.Visible = false;
                    break;
                case "2":
                    t1.Visible = true;
                    t2.Visible = true;
                    t3.Visible = true;
                    mnum.Visible = false;
                    pnum.Visible = true;
                    snum.Visible = false;
                    break;
                case "3":
                    t1.Visible = true;
                    t2.Visible = true;
                    t3.Visible = true;
                    mnum.Visible = true;
                    pnum.Visible = false;
                    snum.Visible = false;
                    break;
                case "4":
                    t1.Visible = true;
                    t2.Visible = true;
                    t3.Visible = true;
                    mnum.Visible = false;
                    pnum.Visible = false;
                    snum.Visible = true;
                    break;
            }

            string userid;

            userid = model.User;
            // A null or empty stored value leaves ListBox1 with no items.
            if (userid != "" && userid != null)
            {
                // For example "12,40" is split into two items. A single ID such as "12" has no
                // comma and takes the else branch.
                if (userid.IndexOf(',') > -1)
                {
                    string[] Str = userid.Split(',');
                    for (int i = 0; i < Str.Length; i++)
                    {
                        M_UserInfo info = ull.GetUserByUserID(EvreTix.Common.DataConverter.CLng(Str[i]));

                        System.Web.UI.WebControls.ListItem l = new System.Web.UI.WebControls.ListItem(info.UserName, info.UserID.ToString());
                        // Preselecting each user means saving without touching the list posts the
                        // same IDs back.
                        l.Selected = true;
                        ListBox1.Items.Add(l);
                    }
                }
                else
                {
                    M_UserInfo info = ull.GetUserByUserID(EvreTix.Common.DataConverter.CLng(userid));
                    System.Web.UI.WebControls.ListItem l = new System.Web.UI.WebControls.ListItem(info.UserName, info.UserID.ToString());
                    l.Selected = true;
                    ListBox1.Items.Add(l);
                }
            }
            
            Times.Text = model.Times;
            txt_Mnum.Text = model.Mnum;
            txt_Pnum.Text = model.Pnum;
            txt_Snum.Text = model.Snum;
            // Like Start, the stored Price and Interval values must match items in their lists.
            Price.SelectedValue = model.Price;
            Interval.SelectedValue = model.Interval;
        }
    }

    #region 事件

    protected void Button1_Click(object sender, EventArgs e)
    {
        ShopOption model_so = new ShopOption();
        // Because the stored configuration is loaded first, any fields this handler does not
        // assign reach Update unchanged.
        ShopConfigInfo model = model_so.ShopCoinfig();
        model.Start = Start.SelectedValue;
        // Read from the raw form post under the list's UniqueID, where the selected values are
        // joined with commas, such as "12,40". With nothing selected this is null.
        model.User = Request.Form[ListBox1.UniqueID];
        model.Times = Times.Text;
        model.Mnum = txt_Mnum.Text;
        model.Pnum = txt_Pnum.Text;
        model.Snum = txt_Snum.Text;
        model.Price = Price.SelectedValue;
        model.Interval = Interval.SelectedValue;
        model_so.Update(model);
        // The script reloads the page as a fresh request, so Page_Load shows the values just
        // saved.
        Response.Write("<script>alert('操作成功！');location.href='Interference.aspx';</script>");
    }

    /// <summary>
    /// Changes only visibility; nothing is saved until Button1_Click. Unlike Page_Load, this does
    /// not hide t1–t3 first, so an unmatched value keeps the previous visibility.
    /// </summary>
    protected void RadioButtonList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        switch (Start.SelectedValue)
        {
            case "1":
                t1.Visible = false;
                t2.Visible = false;
                t3.Visible = false;
                break;
            case "2":
                t1.Visible = true;
                t2.Visible = true;
                t3.Visible = true;
                mnum.Visible = false;
                pnum.Visible = true;
                snum.Visible = false;
                break;
            case "3":
                t1.Visible = true;
                t2.Visible = true;
                t3.Visible = true;
                mnum.Visible = true;
                pnum.Visible = false;
                snum.Visible = false;
                break;
            case "4":
                t1.Visible = true;
                t2.Visible = true;
                t3.Visible = true;
                mnum.Visible = false;
                pnum.Visible = false;
                snum.Visible = true;
                break;
        }
    }

    #endregion
}
