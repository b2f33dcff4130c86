using System;
using BusinessLayer;
using System.Xml.Serialization;
using QuabeLor;
using System.Web.Services;


namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// You should use tblSectorIRSList class to host tblSectorIRS objects
	/// </summary>
	[Serializable()]
	public abstract class tblSectorIRSList<T> : DBEntityListBase<T, Sige3Database> where T : tblSectorIRS
	{
		#region Constructors

		/// <summary>
		/// Defines no loaders of its own.
		/// </summary>
		public tblSectorIRSList(Sige3Database Database)
			: base(Database)
		{
		}

		#endregion

	}

}
