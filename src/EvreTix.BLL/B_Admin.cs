/*
 * Sends unauthenticated requests to the forms sign-in page, with the current raw URL encoded as
 * ReturnUrl; passing true ends the response at once.
 */
using System.Web;
using System.Web.Security;

namespace EvreTix.BLL
{
    public class B_Admin
    {
        //未登录时转到登录页，并结束本页
        public void CheckIsLogin()
        {
            if (!HttpContext.Current.Request.IsAuthenticated)
            {
                HttpContext.Current.Response.Redirect(FormsAuthentication.LoginUrl + "?ReturnUrl=" + HttpUtility.UrlEncode(HttpContext.Current.Request.RawUrl), true);
            }
        }
    }
}
