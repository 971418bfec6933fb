using Model;

namespace Data
{
    ///<summary>
    /// 保函主表
    ///</summary>
    public class Add_Guarantee_MService : BaseService<Add_Guarantee_M >
    {
    }
}
