using Model;

namespace Data
{
    ///<summary>
    /// 系统角色
    ///</summary>
    public class sys_roleService : BaseService<sys_role >
    {
    }
}
