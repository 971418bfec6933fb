using Data;
using Model;
using System.Web.Http;
using Core;
using Newtonsoft.Json.Linq;
using Utils;

namespace Web.Areas.tenant_mtce.Controllers
{
    public class UnitApiController : ApiController
    {
        private string _xml = "UnitM.xml";
        private Unit_MService _service = new Unit_MService();

        #region simple demo for create a edit api base on no dependency scenario 
        /// <summary>
        /// data select api
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public object Get(ReqWrapperQuery req)
        {

            var queryParam = req.ToParam(_xml);
            var result = _service.GetDynamicListWithPaging(queryParam);
            return result;
        }

        public object GetMaster(string id)
        {
            var entity = _service.GetModel(ParamQuery.Instance().AddWhere("Unit_Id",id));
            return new
            {
                form = entity //#CLASS,UnitM.cs 
            };
        }
        /// <summary>
        /// data update api
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        [HttpPost]
        public int Edit(ReqWrapperInsert req)
        {
            var param = req.ToParam(_xml);
            var unitId = param.GetFieldValue("Premises_Shortname") + param.GetFieldValue("Floor") +
                    param.GetFieldValue("Unit");
            param.SetFieldValue("Unit_Id", unitId);
            return _service.Insert(param);
        }


        //#TAG, Edit, main post action,it is the main part of End-User-Programming,We customize the binding property with the ReqWrapper
        [HttpPut]
        public int Edit(ReqWrapperUpdate req)
        {
            var param = req.ToParam(_xml);
            return _service.Update(param);
        }
        //#TAG, Edit, delete,post the id in body 
        [HttpDelete]
        public int Edit(ReqWrapperDelete req)
        {
            var param = req.ToParam(_xml);
            return _service.Delete(param);
        }

        #endregion
    }
}
