using Model;

namespace Data
{
    ///<summary>
    /// 供方选项表
    ///</summary>
    public class Landlord_Prov_OptionsService : BaseService<Landlord_Prov_Options >
    {
    }
}
