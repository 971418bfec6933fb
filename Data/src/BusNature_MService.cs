using Model;

namespace Data
{
    ///<summary>
    /// 业务性质表
    ///</summary>
    public class BusNature_MService : BaseService<BusNature_M >
    {
    }
}
