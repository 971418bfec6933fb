/*
 * Wraps a JSON body as an update request by passing it to ReqWrapperBase with OperateType.Update.
 */
using Core;
using Newtonsoft.Json.Linq;

namespace Web
{
    public class ReqWrapperUpdate : ReqWrapperBase
    {
        public ReqWrapperUpdate(JObject data) : base(data, OperateType.Update) { }  
    }
}
