/*
 * Binds the generic service to SysUser, so queries target table sys_user.
 */
using FluentData;

namespace Pelmetra.Models
{
    public class SysUserService : ServiceBase<Pelmetra.Models.SysUser>
    {

    }
}
