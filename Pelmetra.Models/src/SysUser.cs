namespace Pelmetra.Models
{
    public class SysUser : ModelBase
    {
        /// <summary>
        /// This field hides the base one, and ServiceBase reads it by reflection to name the
        /// queried table.
        /// </summary>
        public static string TableName = "sys_user";
        /// <summary>
        /// 用户Id
        /// </summary>
        public int User_Id { get; set; }
        /// <summary>
        /// 用户编码
        /// </summary>
        public string User_Code { get; set; }
        /// <summary>
        /// 用户名
        /// </summary>
        public string User_Name { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }

    }
}
