/*
 * Holds a project name, phone number, message content, creation date and id as mutable string
 * properties, filled through one of two constructors or set later.
 */
namespace CardPlatClient.Model
{
		internal class SmsRecordModel
	{

		#region “Ù–‘

		private string _id;
		public string Id
		{
			get { return _id; }
			set { _id = value; }
		}
		private string _projectName;
		public string ProjectName
		{
			get { return _projectName; }
			set { _projectName = value; }
		}
		private string _phone;
		public string Phone
		{
			get { return _phone; }
			set { _phone = value; }
		}
		private string _smsContent;
		public string SmsContent
		{
			get { return _smsContent; }
			set { _smsContent = value; }
		}
		private string _createDate;
		public string CreateDate
		{
			get { return _createDate; }
			set { _createDate = value; }
		}

		#endregion

		#region ππ‘Ï⁄Ø ˝
		/// <summary>
		/// Leaves Id null, so a record built this way has no identifier until one is assigned.
		/// </summary>
		public SmsRecordModel(string proname, string phone, string smscontent, string date)
		{
			this.ProjectName = proname;
			this.Phone = phone;
			this.SmsContent = smscontent;
			this.CreateDate = date;
		}

		/// <summary>
		/// Runs the four-argument constructor first, then sets Id.
		/// </summary>
		public SmsRecordModel(string id, string proname, string phone, string smscontent, string date):this(proname,phone,smscontent,date)
		{
			this.Id = id;
		}
		#endregion
	}
}
