using Model;

namespace Data
{
    ///<summary>
    /// 出租转让申请单
    ///</summary>
    public class Rental_AppForm_MService : BaseService<Rental_AppForm_M >
    {
    }
}
