/*
 * Holds a role's code, name, state and remark as plain string properties over private fields,
 * deriving from the empty BaseModel.
 */
namespace Model {
	/// <summary>
	/// sys_role:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class sys_role:BaseModel
	{
		/// <summary>
		/// The parameterless constructor leaves all four strings null.
		/// </summary>
		public sys_role()
		{}
		#region Model
		private string _role_code;
		private string _role_name;
		private string _state;
		private string _remark;
		public string role_code
		{
			set{ _role_code=value;}
			get{return _role_code;}
		}
		public string role_name
		{
			set{ _role_name=value;}
			get{return _role_name;}
		}
		public string state
		{
			set{ _state=value;}
			get{return _state;}
		}
		public string remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		#endregion Model

	}
}
