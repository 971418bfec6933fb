using System.Web.Http;
using System.Web.Mvc;
using Core;
using Data;
using Model;
using Newtonsoft.Json.Linq;

namespace Web.Areas.tenant_mtce.Controllers
{
    public class UnitController : BaseController
    {
        public ActionResult Index()
        {
            var model = new
            {//#MODEL, IDField
                IDField = "Unit_Id",
                URLS = new
                {
                    MainApiURL = "/api/tenant_mtce/unit",//#STR, main page api url
                    EditURL = "/tenant_mtce/unit/edit",//#STR, edit page url
                    DelURLSuffix = "/tenant_mtce/unit/edit/",//#STR, delete page url, id will appended at end
                    DelApiURLSuffix = "/api/tenant_mtce/unit/edit/"//#STR, delete api page url, id will appended at end
                },
                Texts = new
                {//#TEXT, 
                    TitleEdit = "Edit Unit",//#TEXT, title of the edit page
                    TitleAdd = "Add Unit",//#TEXT, 
                    ConfirmDel = "Are you sure you want to delete this record?",//#TEXT, the message before delete
                    PostSuccess = "delete successfully!",//#TEXT, the message after deleted. Tips can also customized in the script
                    PostFail = "delete failed!"//#TEXT, the message after deleting fail
                },
                Model =
                    new Unit_MService().GetModels(null), //#MODEL, define the model in edit page 
                Const = new //#MODEL, Please dont't change the constant part. You can add more constants base on need 
                {
                }
            };
            return View(model);
        }

        public ActionResult Edit(string id)
        {
            var api = new UnitApiController();
            dynamic data = api.GetMaster(id); //#API, UnitApiController,it is defined in the UnitApiController.cs 
            var model = new
            {//#MODEL, define the view data in the edit page. 
                form = data.form,//#PROPERTY dir name="model.form" get the return value of API 
                URLS = new
                {
                    PostUrl = "/api/tenant_mtce/unit/edit"//#STR,the api url used to save the record, should be POST mthod
                },
                Texts = new
                {//#TEXT, The massage text of the post, can dynamically change in the script
                    PostSuccess = "Save Successfully!",//#TEXT, when save successfully
                    PostSuccessEdit = "Edit Successfully!"//#TEXT, when save successfully
                },
                ReadOnly = "",//#STR, a flag if data is readonly, if it is readonly, set a non-empty. 
                Model = new Unit_M(),//#MODEL, define the data used in the form, it should be not null at least define in the dictionary. Or in the view, FormRender will failed 
                KeyFields = new[] {"Unit_Id", "Premises", "Premises_Shortname", "Unit", "Floor"}//#MODEL, define the key fields of the table.if it is not null or empty, when you try to add a record with the same key(s), it will trigger the warning message 
            };
            return View(model);
        }
    }
}
