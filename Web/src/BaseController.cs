/*
 * After each action runs, picks the theme from the "theme" cookie, or uses "default" and writes
 * that cookie back when it is missing or empty, then hands the theme to views through
 * ViewBag.Theme.
 */
using System.Web;
using System.Web.Mvc;

namespace Web
{
    public class BaseController: Controller {
        protected override void OnActionExecuted(ActionExecutedContext filterContext)
        {
            base.OnActionExecuted(filterContext);
            var themeCookie = Request.Cookies["theme"];
            var theme = "";
            if (themeCookie == null||string.IsNullOrEmpty(themeCookie.Value))
            {
                theme = "default";
                Response.Cookies.Add(new HttpCookie("theme", theme));
            }
            else
            {
                theme = themeCookie.Value;
            }
            ViewBag.Theme = theme;
        }
    }
}
