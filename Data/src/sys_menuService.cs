using Model;

namespace Data
{
    ///<summary>
    /// 系统菜单
    ///</summary>
    public class sys_menuService : BaseService<sys_menu >
    {
    }
}
