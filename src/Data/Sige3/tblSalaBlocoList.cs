/*
 * Abstract list of tblSalaBloco rows whose load methods each fill the list by calling LoadFromSP
 * with a stored procedure name and any filter argument.
 */
using System;
using System.Collections.Generic;
using BusinessLayer;
using System.Xml.Serialization;
using QuabeLor;
using System.Web.Services;


namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// You should use tblSalaBlocoList class to host tblSalaBloco objects
	/// </summary>
	[Serializable()]
	public abstract class tblSalaBlocoList<T> : DBEntityListBase<T, Sige3Database> where T : tblSalaBloco
	{
		#region Constructors

		public tblSalaBlocoList(Sige3Database Database)
			: base(Database)
		{
		}

		#endregion

		#region List Load Methods

		public void SelectRowAll1()
		{
			LoadFromSP("tblSalaBloco_clist_SelectRowAll1");
		}
		/// <summary>
		/// The external identifier string is passed unchanged as the procedure's single argument.
		/// </summary>
		public void SelectRowByExternalID(String ExternalID)
		{
			LoadFromSP("tblSalaBloco_clist_SelectRowByExternalID", ExternalID);
		}


		#endregion

	}

}
