/*
 * Binds a Web API action parameter from the raw request body. It reads the body through the
 * hosting HttpContext, parses it as a JSON object, wraps it in ReqWrapperMasterDetailUpdate and
 * stores that as the parameter value, all synchronously.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.ExceptionHandling;
using System.Web.Http.Metadata;
using Core;
using Newtonsoft.Json.Linq;


namespace Web.HttpParameterBindings
{
    public partial class ParamBindingForMasterDetailUpdate : HttpParameterBinding
    {
        public ParamBindingForMasterDetailUpdate(HttpParameterDescriptor desc) : base(desc) { }

        public override Task ExecuteBindingAsync(ModelMetadataProvider metadataProvider, HttpActionContext actionContext, CancellationToken cancellationToken)
        {
            object ctx;

            // Stays empty when the request has no MS_HttpContext property, in which case
            // JObject.Parse below throws.
            string jsonContent = "";

            //获取原始的request 流
            if (actionContext.Request.Properties.TryGetValue("MS_HttpContext", out ctx))
            {
                var httpContext = ctx as HttpContextWrapper;
                // Rewinds to the start so the whole body is read even if earlier processing
                // advanced the stream.
                httpContext.Request.InputStream.Position = 0;

                using (var reader = new System.IO.StreamReader(httpContext.Request.InputStream))
                {
                    jsonContent = reader.ReadToEnd();
                }
            }

            //解析封装
            JObject jo = JObject.Parse(jsonContent);
            ReqWrapperMasterDetailUpdate reqWrapper = new ReqWrapperMasterDetailUpdate(jo);
            SetValue(actionContext, reqWrapper);
            // Binding has already finished, so an already-completed task is returned.
            var tcs = new TaskCompletionSource<AsyncVoid>();
            tcs.SetResult(default(AsyncVoid));
            return tcs.Task;
        }
    }
}
