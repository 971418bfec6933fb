namespace Model
{
    /// <summary>
    /// Holds one department record as string properties on top of BaseModel; every setter stores
    /// its value unchanged, with no trimming, validation or null check.
    /// </summary>
    public class bas_department:BaseModel
    {
        #region Model
        /// <summary>
        /// Each private field backs exactly one public property below.
        /// </summary>
        private string _department_code;
        private string _department_name;
        private string _company;
        private string _state;
        private string _remark;
        /// <summary>
        /// 部门编号
        /// </summary>
        public string department_code
        {
            set { _department_code = value; }
            get { return _department_code; }
        }
        /// <summary>
        /// 部门名称
        /// </summary>
        public string department_name
        {
            set { _department_name = value; }
            get { return _department_name; }
        }
        /// <summary>
        /// 公司
        /// </summary>
        public string company
        {
            set { _company = value; }
            get { return _company; }
        }
        /// <summary>
        /// 状态
        /// </summary>
        public string state
        {
            // Any string is accepted as state, since this class defines no allowed values and sets
            // no default.
            set { _state = value; }
            get { return _state; }
        }
        /// <summary>
        /// 备注(显示相关内容)
        /// </summary>
        public string remark
        {
            // Remark is returned exactly as stored, so a null or empty value stays that way.
            set { _remark = value; }
            get { return _remark; }
        }
        #endregion Model
    }
}
