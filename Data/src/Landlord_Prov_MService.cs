using Model;

namespace Data
{
    ///<summary>
    /// 供方主表
    ///</summary>
    public class Landlord_Prov_MService : BaseService<Landlord_Prov_M >
    {
    }
}
