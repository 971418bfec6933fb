/*
 * Holds a company row as eight properties: code, name, remark, state, and the user id and date for
 * creation and for update, inheriting from the empty BaseModel.
 */
using System;
namespace Model {
	/// <summary>
	/// bas_company:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class bas_company : BaseModel
	{
		public bas_company()
		{}
		#region Model
		private string _company_code;
		private string _company_name;
		private string _remark;
		/// <summary>
		/// State is free text, and no allowed values are checked here.
		/// </summary>
		private string _state;
		private string _creation_userid;
		/// <summary>
		/// Both date fields are nullable, so an unset creation or update date reads as null rather
		/// than DateTime.MinValue.
		/// </summary>
		private DateTime? _creation_date;
		private string _update_userid;
		private DateTime? _update_date;
		public string company_code
		{
			set{ _company_code=value;}
			get{return _company_code;}
		}
		public string company_name
		{
			set{ _company_name=value;}
			get{return _company_name;}
		}
		public string remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		public string state
		{
			set{ _state=value;}
			get{return _state;}
		}
		public string creation_userid
		{
			set{ _creation_userid=value;}
			get{return _creation_userid;}
		}
		public DateTime? creation_date
		{
			set{ _creation_date=value;}
			get{return _creation_date;}
		}
		public string update_userid
		{
			set{ _update_userid=value;}
			get{return _update_userid;}
		}
		public DateTime? update_date
		{
			set{ _update_date=value;}
			get{return _update_date;}
		}
		#endregion Model

	}
}
