using Model;

namespace Data
{
    ///<summary>
    /// 公司信息
    ///</summary>
    public class bas_companyService : BaseService<bas_company >
    {
    }
}
