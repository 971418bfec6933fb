using Model;

namespace Data
{
    ///<summary>
    /// 部门信息
    ///</summary>
    public class bas_departmentService : BaseService<bas_department >
    {
    }
}
