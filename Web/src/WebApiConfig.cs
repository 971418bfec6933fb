/*
 * Sets up Web API at startup. It replaces controller selection with
 * NamespaceHttpControllerSelector and switches the default controller suffix to "ApiController",
 * so UnitApiController is found under the name "unit". Every action gets an authorization filter
 * and an exception filter. A binding rule tried first maps JObject and each request wrapper type
 * to its own binder, and a single route serves api/{controller}/{id}.
 */
using System;
using System.Web.Http;

namespace Web
{
    using System.Net.Http;
    using System.Web.Http.Controllers;
    using System.Web.Http.Dispatcher;

    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            // Configuration and service
            config.Services.Replace(typeof(IHttpControllerSelector),
                                       new NamespaceHttpControllerSelector(config));
            // ControllerSuffix is a public static field, so it is found through reflection and set
            // with a null target; if the field isn't found, the suffix stays unchanged.
            var suffixField = typeof(DefaultHttpControllerSelector).GetField("ControllerSuffix",
                System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
            if (suffixField != null)
            {
                suffixField.SetValue(null, "ApiController");
            }
            // Added to the global filters, so it applies to every API action.
            config.Filters.Add(new AuthorizeAttribute());
            config.Filters.Add(new WebApiExceptionFilter());//#FEATURE, add the exception handler for webapi 

            // Web API routes
            //#CONVENTION, all the controller name should be end with the ApiController
            config.ParameterBindingRules.Insert(0, param =>
            {
                // This rule sits at index 0, so it runs before the built-in rules; for any other
                // parameter type it returns null and the next rule binds the parameter.
                if (param.ParameterType == typeof(Newtonsoft.Json.Linq.JObject))
                {
                    return new JObjectWrapperParameterBinding(param);
                }
                else if (param.ParameterType == typeof(ReqWrapperQuery))
                {
                    return new HttpParameterBindings.ParamBindingForQueryReqWrapper(param);
                }
                else if (param.ParameterType == typeof(ReqWrapperInsert))
                {
                    return new InsertReqWrapperParamBinding(param);
                }
                else if (param.ParameterType == typeof(ReqWrapperUpdate))
                {
                    return new UpdateReqWrapperParamBinding(param);
                }
                else if (param.ParameterType == typeof(ReqWrapperDelete))
                {
                    return new DeleteReqWrapperParamBinding(param);
                }
                else if (param.ParameterType == typeof(ReqWrapperMasterDetailInsert))
                {
                    return new HttpParameterBindings.ParamBindingForMasterDetailInsert(param);
                }
                else if (param.ParameterType == typeof(ReqWrapperMasterDetailUpdate))
                {
                    return new HttpParameterBindings.ParamBindingForMasterDetailUpdate(param);
                }
                return null;
            });

            // Since id is optional, a path like api/unit with no id also matches this route.
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{id}",
                defaults: new { id = RouteParameter.Optional }
            );
        }
    }
}
