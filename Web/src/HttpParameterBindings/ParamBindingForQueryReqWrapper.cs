/*
 * Binds ReqWrapperQuery parameters from the URL query string only; the body is never read. This is
 * the binding that feeds the controllers' Get(ReqWrapperQuery) paging calls.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http.Controllers;
using System.Web.Http.Metadata;
using System.Collections.Specialized;
using System.Web;
using Core;
namespace Web.HttpParameterBindings
{
    public partial class ParamBindingForQueryReqWrapper : HttpParameterBinding
    {
        public ParamBindingForQueryReqWrapper(HttpParameterDescriptor desc) : base(desc) { }

        public override Task ExecuteBindingAsync(ModelMetadataProvider metadataProvider, HttpActionContext actionContext, CancellationToken cancellationToken)
        {
            NameValueCollection qscoll = HttpUtility.ParseQueryString(actionContext.Request.RequestUri.Query);

            // The parsed collection is copied into a plain NameValueCollection before the wrapper
            // receives it.
            var wrapper = new ReqWrapperQuery(new NameValueCollection( qscoll));
            SetValue(actionContext, wrapper);
            // it's a sync operation
            var tcs = new TaskCompletionSource<AsyncVoid>();
            tcs.SetResult(default(AsyncVoid));
            return tcs.Task;
        }
    }
}
