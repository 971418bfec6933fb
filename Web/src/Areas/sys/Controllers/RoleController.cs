/*
 * Serves role pages and a JSON API over the sys_role table. Index embeds all roles with the URLs
 * and dialog titles for the grid, and Edit loads one role through RoleApiController.GetMaster.
 * Unlike the agency controller, the API keeps its SQL settings inline: one for paged queries, one
 * naming the insert table and one for updates keyed on role_code. DELETE does not remove rows; it
 * marks them with state "2".
 */
using System;
using System.Web;
using System.Web.Mvc;
using Data;
using Newtonsoft.Json.Linq;
using Web.HttpParameterBindings;
using Model;
using Core;

namespace Web.Areas.sys.Controllers
{
    public class RoleController : BaseController
    {

        //
        // GET: /sys/role/

        public ActionResult Index()
        {
            var roles = new sys_roleService().GetModels(null);
            // The key the grid sends to edit and delete is role_code, which matches GetMaster's
            // filter and the update setting's where field.
            var  viewModel = new{
                   data= new 
                   {
                       form = roles
                   },
                   getUrl = "/api/sys/role",
                   editUrl="/sys/role/edit",
                   editUrlBase="/sys/role/edit/",
                   editUrlGetBase="/api/sys/role/edit/",
                   deleteUrl="/api/sys/role/edit/",
                   masterKeyName="role_code",
                   editBsTitle="Edit Account Type",
                   addBsTitle="Add Account Type",
                   deConfirmText="Are you sure you want to delete this record?",
                   deSuccessMsg = "delete successfully!",
                   deErrMsg= "delete failed!",

            };

            return View(viewModel);


        }

        public ActionResult Edit(string id)
        {
            var apicontroller=new RoleApiController();
            dynamic data=apicontroller.GetMaster(id);
            // The blank template sets state to the string "0", the value a new role gets unless
            // the form changes it.
            var viewModel = new
            {
                data=data.form,
                postUrl="/api/sys/role/edit",
                successMsg="Save Successfully!",
                editSuccessMsg="Edit Successfully!",
                method= "test",
                entity=new sys_role{role_code="",state="0"}
                 
            };

            return View(viewModel);
        }

    }

    public class RoleApiController :System.Web.Http.ApiController
    {
       /// <summary>
       /// Paged query over sys_role aliased A, sorted by role_code ascending by default; role_code
       /// and role_name are the two filterable fields, both compared with 'like'.
       /// </summary>
       private string xml = @"
<SqlSetting DefaultSortName='role_code' DefaultSortOrder ='asc'>
    <Select>A.*</Select>
    <From>sys_role A</From>
    <Where>
        <Fields>
            <Field Name='role_code'     Cp='like'></Field>
            <Field Name='role_name'     Cp='like'> </Field>
        </Fields>
    </Where>

</SqlSetting>";
    /// <summary>
    /// Insert only needs the target table; the column values come from the request body.
    /// </summary>
    private string xml_insert=@"
<SqlSetting>
    <Table>
        sys_role
    </Table>
</SqlSetting>
";
    /// <summary>
    /// The update setting restricts changes to the row whose role_code equals the value supplied in
    /// the request.
    /// </summary>
    private string xml_update = @"
<SqlSetting>
    <Table>
        sys_role
    </Table>
    <Where>
        <Fields>
            <Field Name='role_code' Cp='equal'></Field>
        </Fields>
    </Where>
</SqlSetting>
";
        private sys_roleService service=new sys_roleService();

        public object Get(ReqWrapperQuery req)
        {
            var q = req.ToParam(this.xml);
            var data = service.GetDynamicListWithPaging(q);
            return data;
        }

        public object GetMaster(string id)
        {
            var data = service.GetModel(ParamQuery.Instance().AddWhere("role_code", id));

            return new
            {
                form = data
            };

        }

        [System.Web.Http.HttpPost]
        public int Edit(ReqWrapperInsert req)
        {
            ParamBase q = req.ToParam(this.xml_insert);
            return service.Insert(q);
        }

        [System.Web.Http.HttpPut]
        public int Edit(ReqWrapperUpdate req)
        {
            ParamBase q = req.ToParam(this.xml_update);
            return service.Update(q);
        }
        [System.Web.Http.HttpDelete]
        public int Edit(string id)
        {
            
            // Soft delete: this uses a new service instance to set state to "2" where role_code
            // equals the route id, so the row stays in sys_role.
            return new sys_roleService().Update(new ParamBase().AddFieldUpdate("state", "2").AddWhere("role_code", id));
        }

    }
}
