using Core;
using Newtonsoft.Json.Linq;

namespace Web
{
    public class ReqWrapperInsert : ReqWrapperBase
    {
        /// <summary>
        /// Always an insert. The JSON body is passed through to the base unchanged.
        /// </summary>
        public ReqWrapperInsert(JObject data) : base(data, OperateType.Insert) { }  
    }
}
