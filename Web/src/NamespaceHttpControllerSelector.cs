using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Dispatcher;

namespace Web
{
    /// <summary>
    /// Picks the {controller}ApiController class in the namespace that the matched route's "namespaces" default
    /// names, so two areas may hold controllers of one name; a route without namespaces looks in all.
    /// </summary>
    public class NamespaceHttpControllerSelector : IHttpControllerSelector
    {
        private const string Suffix = "ApiController";
        private readonly HttpConfiguration _configuration;
        private readonly Lazy<List<HttpControllerDescriptor>> _controllers;

        public NamespaceHttpControllerSelector(HttpConfiguration configuration)
        {
            _configuration = configuration;
            _controllers = new Lazy<List<HttpControllerDescriptor>>(() =>
                _configuration.Services.GetHttpControllerTypeResolver()
                    .GetControllerTypes(_configuration.Services.GetAssembliesResolver())
                    .Where(t => t.Name.EndsWith(Suffix, StringComparison.OrdinalIgnoreCase))
                    .Select(t => new HttpControllerDescriptor(_configuration, t.Name.Substring(0, t.Name.Length - Suffix.Length), t))
                    .ToList());
        }

        public HttpControllerDescriptor SelectController(HttpRequestMessage request)
        {
            var routeData = request.GetRouteData();
            object name, namespaces;
            routeData.Values.TryGetValue("controller", out name);
            routeData.Route.Defaults.TryGetValue("namespaces", out namespaces);
            var controller = _controllers.Value.FirstOrDefault(d =>
                string.Equals(d.ControllerName, name as string, StringComparison.OrdinalIgnoreCase) &&
                (namespaces == null || ((string[])namespaces).Contains(d.ControllerType.Namespace)));
            if (controller == null)
                throw new HttpResponseException(request.CreateErrorResponse(HttpStatusCode.NotFound, "No API controller for " + request.RequestUri));
            return controller;
        }

        public IDictionary<string, HttpControllerDescriptor> GetControllerMapping()
        {
            return _controllers.Value.GroupBy(d => d.ControllerName, StringComparer.OrdinalIgnoreCase)
                .ToDictionary(g => g.Key, g => g.First(), StringComparer.OrdinalIgnoreCase);
        }
    }
}
