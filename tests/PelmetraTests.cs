/*
 * Checks against the live database that SysUserService.GetModel maps the first sys_user row: id 1,
 * code "admin", and the password stored as the MD5 hash of "admin".
 */
using Pelmetra.Models;
using Xunit;

namespace Tests
{
    public class PelmetraTests
    {
        [Fact]
        public void GetModelMapsTheFirstSysUserRow()
        {
            var user = new SysUserService().GetModel();

            Assert.Equal(1, user.User_Id);
            Assert.Equal("admin", user.User_Code);
            Assert.Equal(Utils.Md5Hash.GetMd5Hash("admin"), user.Password);
        }
    }
}
