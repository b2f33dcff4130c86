using System;
using BusinessLayer;
using System.Xml.Serialization;
using QuabeLor;
using System.Web.Services;


namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// You should use tblSectorEquitracList class to host tblSectorEquitrac objects
	/// </summary>
	[Serializable()]
	public abstract class tblSectorEquitracList<T> : DBEntityListBase<T, Sige3Database> where T : tblSectorEquitrac
	{
		#region Constructors

		/// <summary>
		/// No list loaders are defined, so only the base class loading applies.
		/// </summary>
		public tblSectorEquitracList(Sige3Database Database)
			: base(Database)
		{
		}

		#endregion

	}

}
