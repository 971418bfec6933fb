using Model;

namespace Data
{
    ///<summary>
    /// 免租期信息
    ///</summary>
    public class Rental_AppForm_FreePeriodService : BaseService<Rental_AppForm_FreePeriod >
    {
    }
}
