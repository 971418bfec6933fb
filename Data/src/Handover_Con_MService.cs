using Model;

namespace Data
{
    ///<summary>
    /// 续约合同移交表
    ///</summary>
    public class Handover_Con_MService : BaseService<Handover_Con_M >
    {
    }
}
