using Model;

namespace Data
{
    ///<summary>
    /// 附件查看表
    ///</summary>
    public class Rental_AppForm_AttachService : BaseService<Rental_AppForm_Attach >
    {
    }
}
