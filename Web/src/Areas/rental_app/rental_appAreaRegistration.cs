/*
 * Names the "rental_app" area so MyAreaRegistration builds its MVC and API routes under that
 * prefix.
 */
using System.Web.Mvc;
namespace Web.Areas.rental_app
{
    public class rental_appAreaRegistration : MyAreaRegistration
    {
        public override string AreaName
        {
            get
            {
                return "rental_app";
            }
        }
    }
}
