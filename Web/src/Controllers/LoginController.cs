/*
 * Handles anonymous sign-in. A posted JSON object's user code and password are checked against
 * sys_user by the MD5 hash of the password. On a match, a session forms-auth cookie is issued that
 * carries the user's user_id.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using Data;
using Model;
using Newtonsoft.Json.Linq;
using Utils;
using Core;

namespace Web.Controllers
{
    [AllowAnonymous]
    public class LoginController : Controller
    {
        //
        // GET: /Login/

        public ActionResult Index()
        {
            return View();
        }

        [HttpPost]
        public JsonResult DoAction(JObject request)
        {
            String username = request.Value<string>("user_code");
            String password = request.Value<string>("password");
            // Signing out first means a failed or empty attempt leaves no earlier login active.
            FormsAuthentication.SignOut();
            if (String.IsNullOrEmpty(username))
            {
                return Json(new { state = "error", message = "User Name must be type in!" });
            }

            sys_userService service = new sys_userService();
            
            // A missing password is hashed as an empty string, so the lookup still runs and
            // matches only a stored hash of "".
            var entity = service.GetModel(ParamQuery.Instance().AddWhere("user_code", username).AddWhere("password", Md5Hash.GetMd5Hash(password??"")));
            if (entity == null || String.IsNullOrEmpty( entity.user_code))
                return Json(new { state = "error", message = "User Name or Passowrd is incorrent!"+Session["user_code"] });

            // The cookie name is user_id rather than user_code, which is what Commons.User reads
            // back; false makes it a non-persistent session cookie.
            FormsAuthentication.SetAuthCookie(entity.user_id.ToString(), false);
            return Json(new { state = "success", message = "Login succeed!"+request.Value<string>("user_code") }, JsonRequestBehavior.AllowGet);
        }
    }

}
