/*
 * Sets the text of the master page's Literal with ID BreadCrumb; if that control is missing, this
 * throws NullReferenceException.
 */
using System.Web.UI;
using System.Web.UI.WebControls;

namespace EvreTix.Components
{
    public class Call
    {
        //设置母版页的导航
        public static void SetBreadCrumb(MasterPage master, string items)
        {
            ((Literal)master.FindControl("BreadCrumb")).Text = items;
        }
    }
}
