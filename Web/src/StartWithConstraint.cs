using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http.Routing;

namespace Web
{
    /// <summary>A Web API route constraint: the value starts with the given text; null lets any value through.</summary>
    public class StartWithConstraint : IHttpRouteConstraint
    {
        private readonly string _start;

        public StartWithConstraint(string start)
        {
            _start = start;
        }

        public bool Match(HttpRequestMessage request, IHttpRoute route, string parameterName, IDictionary<string, object> values, HttpRouteDirection routeDirection)
        {
            if (_start == null) return true;
            object value;
            return values.TryGetValue(parameterName, out value) && (value + "").StartsWith(_start, StringComparison.OrdinalIgnoreCase);
        }
    }
}
