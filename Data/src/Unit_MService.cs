using Model;

namespace Data
{
    ///<summary>
    /// 通用单据附件表
    ///</summary>
    public class Unit_MService : BaseService<Unit_M >
    {
    }
}
