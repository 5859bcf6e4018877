/*
 * Checks the name and password against FormsAuthentication's configured credentials. On success it
 * issues a non-persistent auth cookie and redirects to ReturnUrl or the default page; otherwise it
 * shows an error.
 */
using System;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

public class manage_Login : Page
{
    protected TextBox txtName;
    protected TextBox txtPassword;
    protected Button btnLogin;
    protected Label lblMsg;

    protected void btnLogin_Click(object sender, EventArgs e)
    {
        if (FormsAuthentication.Authenticate(txtName.Text, txtPassword.Text))
        {
            FormsAuthentication.RedirectFromLoginPage(txtName.Text, false);
        }
        else
        {
            lblMsg.Text = "用户名或密码错误";
        }
    }
}
