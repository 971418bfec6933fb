using Model;

namespace Data
{
    ///<summary>
    /// 代理人信息表
    ///</summary>
    public class Agency_MService : BaseService<Agency_M >
    {
    }
}
