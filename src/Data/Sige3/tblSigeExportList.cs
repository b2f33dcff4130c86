/*
 * Abstract list of tblSigeExport rows, loaded through LoadFromSP, which runs a named stored
 * procedure with the given arguments.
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
	/// You should use tblSigeExportList class to host tblSigeExport objects
	/// </summary>
	[Serializable()]
	public abstract class tblSigeExportList<T> : DBEntityListBase<T, Sige3Database> where T : tblSigeExport
	{
		#region Constructors

		public tblSigeExportList(Sige3Database Database)
			: base(Database)
		{
		}

		#endregion

		#region List Load Methods

		/// <summary>
		/// Passes the int Tipo, the same type as the entity's Tipo field, as the sole procedure
		/// argument.
		/// </summary>
		public void SelectRowByTipo(int Tipo)
		{
			LoadFromSP("tblSigeExport_clist_SelectRowByTipo", Tipo);
		}


		#endregion

	}

}
