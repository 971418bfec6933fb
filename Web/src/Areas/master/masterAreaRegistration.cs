/*
 * Registers the "master" area; the inherited RegisterArea builds its MVC and API routes from this
 * AreaName.
 */
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Mvc;
using Web.HttpParameterBindings;
namespace Web.Areas.master
{
    public class masterAreaRegistration : MyAreaRegistration
    {
        public override string AreaName
        {
            get
            {
                return "master";
            }
        }
    }
}
