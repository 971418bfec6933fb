namespace Model {
	/// <summary>
	/// sys_user:实体类
	/// </summary>
	public class sys_user:BaseModel
	{
		public sys_user()
		{}
		#region Model
		private int _user_id;
		private string _user_code;
		private string _user_name;
		private string _password;
		private int _state;
		public int user_id
		{
			set{ _user_id=value;}
			get{return _user_id;}
		}
		public string user_code
		{
			set{ _user_code=value;}
			get{return _user_code;}
		}
		public string user_name
		{
			set{ _user_name=value;}
			get{return _user_name;}
		}
		public string password
		{
			set{ _password=value;}
			get{return _password;}
		}
		/// <summary>
		/// 0 in use, 2 deleted.
		/// </summary>
		public int state
		{
			set{ _state=value;}
			get{return _state;}
		}
		#endregion Model

	}
}
