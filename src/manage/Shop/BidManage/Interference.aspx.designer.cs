using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class manage_Shop_Interference
{
    protected RadioButtonList Start;
    protected HtmlTableRow t1;
    protected TextBox Times;
    protected HtmlTableRow t2;
    protected HtmlGenericControl pnum;
    protected TextBox txt_Pnum;
    protected HtmlGenericControl mnum;
    protected TextBox txt_Mnum;
    protected HtmlGenericControl snum;
    protected TextBox txt_Snum;
    protected HtmlTableRow t3;
    protected DropDownList Price;
    protected DropDownList Interval;
    protected ListBox ListBox1;
    protected Button Button1;
}
