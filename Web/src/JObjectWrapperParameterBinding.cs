/*
 * Binds a raw JObject parameter, such as LoginController.DoAction's request. It reads the whole
 * request body through the underlying HttpContext and parses it as JSON without further wrapping.
 * It completes synchronously.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http.Controllers;
using System.Web.Http.Metadata;
using System.Web;
using System.Net.Http;
using Newtonsoft.Json.Linq;
namespace Web
{
    public partial class JObjectWrapperParameterBinding : HttpParameterBinding
    {
        public JObjectWrapperParameterBinding(HttpParameterDescriptor desc) : base(desc) { }

        public override Task ExecuteBindingAsync(ModelMetadataProvider metadataProvider, HttpActionContext actionContext, CancellationToken cancellationToken)
        {

            object httpContextObj;
            string postData = "";
            if (actionContext.Request.Properties.TryGetValue("MS_HttpContext", out httpContextObj))
            {
                HttpContextWrapper httpContextWrapper = httpContextObj as HttpContextWrapper;  
                // The stream is rewound so an earlier read does not leave ReadToEnd with nothing.
                httpContextWrapper.Request.InputStream.Position = 0; 
                using (System.IO.StreamReader sr = new System.IO.StreamReader(httpContextWrapper.Request.InputStream))
                {
                    postData = sr.ReadToEnd();
                }
            }
            // A missing MS_HttpContext leaves postData empty, and parsing the empty string fails.
            var wrapper = JObject.Parse(postData);
            
            SetValue(actionContext, wrapper);
            // it's a sync operation
            var tcs = new TaskCompletionSource<AsyncVoid>();
            tcs.SetResult(default(AsyncVoid));
            return tcs.Task;
        }
    }
}
