using Model;

namespace Data
{
    ///<summary>
    /// 应付保证金付款计划表
    ///</summary>
    public class Rental_AppForm_Deposit_PayScheduleService : BaseService<Rental_AppForm_Deposit_PaySchedule >
    {
    }
}
