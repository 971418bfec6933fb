using System.Threading;
using System.Threading.Tasks;
using System.Web.Http.Controllers;
using System.Web.Http.Metadata;
using Newtonsoft.Json.Linq;
namespace Web
{
    /// <summary>Binds the request body's JSON as a ReqWrapperUpdate.</summary>
    public class UpdateReqWrapperParamBinding : JObjectWrapperParameterBinding
    {
        public UpdateReqWrapperParamBinding(HttpParameterDescriptor desc) : base(desc) { }

        /// <summary>
        /// Same steps as the update binding, but the action receives a ReqWrapperDelete.
        /// </summary>
        public override Task ExecuteBindingAsync(ModelMetadataProvider metadataProvider, HttpActionContext actionContext, CancellationToken cancellationToken)
        {
            var task = base.ExecuteBindingAsync(metadataProvider, actionContext, cancellationToken);
            // Swaps the bound JObject for the wrapper, so the action parameter receives a
            // ReqWrapperUpdate. The cast throws if the bound value is any other type.
            SetValue(actionContext, new ReqWrapperUpdate((JObject)GetValue(actionContext)));
            return task;
        }
    }

    /// <summary>Binds the request body's JSON as a ReqWrapperDelete.</summary>
    public class DeleteReqWrapperParamBinding : JObjectWrapperParameterBinding
    {
        public DeleteReqWrapperParamBinding(HttpParameterDescriptor desc) : base(desc) { }

        public override Task ExecuteBindingAsync(ModelMetadataProvider metadataProvider, HttpActionContext actionContext, CancellationToken cancellationToken)
        {
            var task = base.ExecuteBindingAsync(metadataProvider, actionContext, cancellationToken);
            // A null body gives a ReqWrapperDelete built on null.
            SetValue(actionContext, new ReqWrapperDelete((JObject)GetValue(actionContext)));
            return task;
        }
    }
}
