using Model;

namespace Data
{
    ///<summary>
    /// 出租转让申请表，记录法人单位广告中心出租转让申请信息（金蝶：暂用单据)
    ///</summary>
    public class Rental_AppForm_TurnoverService : BaseService<Rental_AppForm_Turnover >
    {
    }
}
