/*
 * Holds a name, a phone string, a count and a read time. Each value is exposed through a get/set
 * property backed by its own private field.
 */
using System;

namespace CardPlatClient.Model
{
    class PhoneModel
    {
        private string _comName;	
        private string _phone;	
        private int _num;	
        private DateTime _readTime;
		
		
		public string ComName
		{
			set{ _comName = value;}
			get{return _comName;}
		}
		
		public string Phone
		{
			set{ _phone = value;}
			get{return _phone;}
		}
		
		public int Num
		{
			set{ _num = value;}
			get{return _num;}
		}
		
		public DateTime ReadTime
		{
			set{ _readTime = value;}
			get{return _readTime;}
		}
		
    }
}
