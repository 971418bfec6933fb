using Model;

namespace Data
{
    ///<summary>
    /// 出租转让申请明细表
    ///</summary>
    public class Rental_AppForm_DService : BaseService<Rental_AppForm_D >
    {
    }
}
