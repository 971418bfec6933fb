using System.Web.Mvc;
namespace Web.Areas.tenant_mtce
{
    public class tenant_mtceAreaRegistration : MyAreaRegistration
    {
        public override string AreaName
        {
            get
            {
                return "tenant_mtce";
            }
        }
    }
}
