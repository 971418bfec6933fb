using Model;

namespace Data
{
    ///<summary>
    /// 审批跟踪表
    ///</summary>
    public class Rental_AppForm_ApprovalTraceService : BaseService<Rental_AppForm_ApprovalTrace >
    {
    }
}
