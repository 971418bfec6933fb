/*
 * Base for area registrations: each subclass supplies only AreaName, and RegisterArea maps an MVC
 * route and a Web API route built from it.
 */
using System.Web.Http;
using System.Web.Mvc;
using Web.HttpParameterBindings;
namespace Web
{
    public abstract class MyAreaRegistration : AreaRegistration
    {

        public override void RegisterArea(AreaRegistrationContext context)
        {
            // For the "master" area, master/agency/edit/5 reaches AgencyController.Edit; the
            // namespace list keeps same-named controllers in other areas from matching.
            context.MapRoute(
                AreaName+ "default",
                AreaName + "/{controller}/{action}/{id}",
                new { controller = "Home", action = "Index", id = UrlParameter.Optional },
                new string[] { "Web.Areas."+AreaName+".Controllers" }
            );
            var routes = System.Web.Http.GlobalConfiguration.Configuration.Routes;
            // API counterpart: api/master/agency/edit/5 reaches AgencyApiController, with action
            // and id optional so api/master/agency maps to Get.
            routes.MapHttpRoute(
                name: AreaName + "Api",
                routeTemplate: "api/"  + AreaName + "/{controller}/{action}/{id}",
                defaults: new { action = RouteParameter.Optional, id = RouteParameter.Optional, namespaces = new string[] { string.Format("Web.Areas.{0}.Controllers",AreaName)} },
                constraints: new { controller = new StartWithConstraint(null) }
            );

        }
    }
}
