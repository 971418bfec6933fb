/*
 * Serves the agency master-data pages and a JSON API behind them. Index embeds the agency rows in
 * the page, along with the API and edit URLs and the dialog texts the view uses. Edit calls the
 * API controller's GetMaster in-process to fill the form. The API controller turns each bound
 * request wrapper into a parameter object through the setting named by _xml, then passes it to
 * Agency_MService. The three Edit overloads are told apart by HTTP verb: POST inserts, PUT updates
 * and DELETE deletes.
 */
using System;
using System.Web;
using System.Web.Mvc;
using Data;
using Newtonsoft.Json.Linq;
using Web.HttpParameterBindings;
using Model;
using Core;

namespace Web.Areas.master.Controllers
{
    public class AgencyController : BaseController
    {

        //
        // GET: /master/Agency/

        public ActionResult Index()
        {
            var agencyData = new Agency_MService().GetModels(null);
            // deleteUrl is the same path as the API's Edit actions; the DELETE verb selects the
            // delete overload. masterKeyName has to match the Agency_Id column that GetMaster
            // filters on.
            var  viewModel = new{
                   data= new 
                   {
                       form = agencyData
                   },
                   getUrl = "/api/master/agency",
                   editUrl="/master/agency/edit",
                   editUrlBase="/master/agency/edit/",
                   editUrlGetBase="/api/master/agency/edit/",
                   deleteUrl="/api/master/agency/edit/",
                   masterKeyName="Agency_Id",
                   editBsTitle="Edit Agency",
                   addBsTitle="Add Agency",
                   deConfirmText="Are you sure you want to delete this record?",
                   deSuccessMsg = "delete successfully!",
                   deErrMsg= "delete failed!",

            };

            return View(viewModel);


        }

        public ActionResult Edit(string id)
        {
            var apicontroller=new AgencyApiController();
            // GetMaster returns an anonymous object, so dynamic is used to read its form property
            // here.
            dynamic data=apicontroller.GetMaster(id);
            // entity gives the view a blank Agency_M, with empty name and description, alongside
            // the loaded record in data.
            var viewModel = new
            {
                data=data.form,
                postUrl="/api/master/agency/edit",
                successMsg="Save Successfully!",
                editSuccessMsg="Edit Successfully!",
                method= "test",
                entity=new Agency_M{Agency_Name="",Agency_Desc="",}
                 
            };

            return View(viewModel);
        }

    }

    public class AgencyApiController :System.Web.Http.ApiController
    {
        /// <summary>
        /// Holds a setting file name rather than inline markup; the query, insert, update and
        /// delete actions all pass this same value to ToParam.
        /// </summary>
        private string _xml = @"AgencyM.xml";

        private Agency_MService _service = new Agency_MService();
        public object Get(ReqWrapperQuery req)
        {
            var q = req.ToParam(_xml);
            var data = _service.GetDynamicListWithPaging(q);
            return data;
        }

        public object GetMaster(string id)
        {
            // Looks up one record by Agency_Id using the id exactly as received, and wraps it as
            // form so callers such as AgencyController.Edit can read data.form.
            var data = _service.GetModel(ParamQuery.Instance().AddWhere("Agency_Id", id));

            return new
            {
                form = data
            };

        }

        [System.Web.Http.HttpPost]
        public int Edit(ReqWrapperInsert req)
        {
            ParamBase q = req.ToParam(_xml);
            return _service.Insert(q);
        }

        [System.Web.Http.HttpPut]
        public int Edit(ReqWrapperUpdate req)
        {
            ParamBase q = req.ToParam(_xml);
            return _service.Update(q);
        }
        [System.Web.Http.HttpDelete]
        public int Edit(ReqWrapperDelete req)
        {
            
            return _service.Delete(req.ToParam(_xml));
        }

    }
}
