using System.Net;
using System.Net.Http;
using System.Web.Http.Filters;

namespace Web
{
    /// <summary>An exception in an API action becomes an error response that carries its message.</summary>
    public class WebApiExceptionFilter : ExceptionFilterAttribute
    {
        public override void OnException(HttpActionExecutedContext context)
        {
            context.Response = context.Request.CreateErrorResponse(HttpStatusCode.InternalServerError, context.Exception.Message);
        }
    }
}
