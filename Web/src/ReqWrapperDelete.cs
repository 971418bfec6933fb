/*
 * Wraps a JSON body as a delete request by passing it to ReqWrapperBase with OperateType.Delete.
 */
using Core;
using Newtonsoft.Json.Linq;
namespace Web
{
    public class ReqWrapperDelete : ReqWrapperBase
    {
        public ReqWrapperDelete(JObject data) : base(data, OperateType.Delete) { }  
    }
}
