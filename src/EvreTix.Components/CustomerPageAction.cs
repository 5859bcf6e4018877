/*
 * Page base class whose subclasses share the customPath2 field, set to "/manage/".
 */
using System.Web.UI;

namespace EvreTix.Components
{
    public class CustomerPageAction : Page
    {
        //后台管理根路径
        protected string customPath2 = "/manage/";
    }
}
