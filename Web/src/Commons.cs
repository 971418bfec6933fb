/*
 * Static helpers for the current request: the signed-in identity name, the sys_user row that
 * matches it, and the server's local time.
 */
using System;
using System.Web;

namespace Web
{
    public class Commons
    {
        public static Model.sys_user User
        {
            get
            {
                // Identity.Name holds the user_id that LoginController stores in the auth cookie,
                // so the lookup uses user_id, not user_code. Each read of User queries the
                // database again.
                var user_id = System.Web.HttpContext.Current.User.Identity.Name;
                return new Data.sys_userService().GetModel(Core.ParamQuery.Instance().AddWhere("user_id", user_id));
            }
        }

        public static string UserId
        {
            get
            {
                return System.Web.HttpContext.Current.User.Identity.Name;
            }
        }

        public static DateTime ServerDateTime { get { return DateTime.Now; } }
    }
}
