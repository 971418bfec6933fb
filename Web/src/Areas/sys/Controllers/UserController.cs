/*
 * Serves user pages and a JSON API over sys_user. Index embeds all users with grid URLs and column
 * captions. Edit loads one user through UserApiController.GetMaster and tells the view to leave
 * password out of the form. The API builds parameters from the User.xml setting for every verb.
 * Inserts replace a supplied password with its MD5 hash, and DELETE marks the user with state "2"
 * instead of removing it.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Data;
using Newtonsoft.Json.Linq;
using Web.HttpParameterBindings;
using Model;
using Core;

namespace Web.Areas.sys.Controllers
{
    public class UserController : BaseController
    {

        //
        // GET: /sys/user/

        public ActionResult Index()
        {
            var users = new sys_userService().GetModels(null);
            // gridColumns replaces the edit and add titles used by the other grids; @edit and @add
            // are verbatim identifiers and become plain edit and add properties.
            var  viewModel = new{
                   data= new 
                   {
                       form = users
                   },
                   getUrl = "/api/sys/user",
                   editUrl="/sys/user/edit",
                   editUrlBase="/sys/user/edit/",
                   editUrlGetBase="/api/sys/user/edit/",
                   deleteUrl="/api/sys/user/edit/",
                   masterKeyName="user_code",
                   gridColumns=new {detail="Detail", @edit="Edit User", @add="Add User",  },
                   deConfirmText="Are you sure you want to delete this record?",
                   deSuccessMsg = "delete successfully!",
                   deErrMsg= "delete failed!",

            };

            return View(viewModel);


        }

        public ActionResult Edit(string id)
        {
            var apicontroller=new UserApiController();
            dynamic data=apicontroller.GetMaster(id);
            // ignoreFields keeps the stored hash out of the edit form; the blank template's state
            // is the number 0.
            var viewModel = new
            {
                data=data.form,
                postUrl="/api/sys/user/edit",
                successMsg="Save Successfully!",
                editSuccessMsg="Edit Successfully!",
                method= "test",
                entity=new sys_user{user_code="",state=0},
                ignoreFields= new string[]{"password"}
                 
            };

            return View(viewModel);
        }

    }

    public class UserApiController :System.Web.Http.ApiController
    {
        private string _xml = @"User.xml";

        private sys_userService _service = new sys_userService();
        public object Get(ReqWrapperQuery req)
        {
            var q = req.ToParam(_xml);
            var data = _service.GetDynamicListWithPaging(q);
            return data;
        }

        public object GetMaster(string id)
        {
            var data = _service.GetModel(ParamQuery.Instance().AddWhere("user_code", id));

            return new
            {
                form = data
            };

        }

        [System.Web.Http.HttpPost]
        public int Edit(ReqWrapperInsert req)
        {
            ParamBase q = req.ToParam(_xml);
            // Only the inserted password field is hashed. LoginController compares logins against
            // Md5Hash of the typed password, so stored passwords must be in this same form.
            var pw=q.FieldInserts.FirstOrDefault(x => x.Name == "password");
            if (pw != null) pw.Value = Utils.Md5Hash.GetMd5Hash(pw.Value);
            return _service.Insert(q);
        }

        [System.Web.Http.HttpPut]
        public int Edit(ReqWrapperUpdate req)
        {
            ParamBase q = req.ToParam(_xml);
            return _service.Update(q);
        }
        [System.Web.Http.HttpDelete]
        public int Edit(string id)
        {
            
            // Soft delete: this sets state to "2" for the row whose user_code equals the route id.
            return new sys_userService().Update(new ParamBase().AddFieldUpdate("state", "2").AddWhere("user_code", id));
        }

    }
}
