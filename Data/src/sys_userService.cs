using Model;

namespace Data
{
    ///<summary>
    /// 系统用户管理
    ///</summary>
    public class sys_userService : BaseService<sys_user >
    {
    }
}
