using Model;

namespace Data
{
    ///<summary>
    /// 申请书事项选项表
    ///</summary>
    public class Rental_AppForm_OptionService : BaseService<Rental_AppForm_Option >
    {
    }
}
