using Model;

namespace Data
{
    ///<summary>
    /// 区域特征表
    ///</summary>
    public class Features_MService : BaseService<Features_M >
    {
    }
}
