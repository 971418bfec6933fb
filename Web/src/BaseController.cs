using System.Web;
using System.Web.Mvc;

namespace Web
{
    public class BaseController: Controller {
        protected override void OnActionExecuted(ActionExecutedContext filterContext)
        {
            base.OnActionExecuted(filterContext);
            var caStr = Request.Cookies["theme"];
            var theme = "";
            if (caStr == null||string.IsNullOrEmpty(caStr.Value))
            {
                theme = "default";
                Response.Cookies.Add(new HttpCookie("theme", theme));
            }
            else
            {
                theme = caStr.Value;
            }
            ViewBag.Theme = theme;
        }
    }
}
