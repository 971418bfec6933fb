/*
 * Registers the "sys" area; the inherited RegisterArea builds its MVC and API routes from this
 * AreaName.
 */
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Mvc;
using Web.HttpParameterBindings;
namespace Web.Areas.sys
{
    public class sysAreaRegistration : MyAreaRegistration
    {
        public override string AreaName
        {
            get
            {
                return "sys";
            }
        }
    }
}
