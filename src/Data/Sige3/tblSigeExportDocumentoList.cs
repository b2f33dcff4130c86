/*
 * Abstract list of tblSigeExportDocumento rows; its single load method fills the list through
 * LoadFromSP with one stored procedure.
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
	/// You should use tblSigeExportDocumentoList class to host tblSigeExportDocumento objects
	/// </summary>
	[Serializable()]
	public abstract class tblSigeExportDocumentoList<T> : DBEntityListBase<T, Sige3Database> where T : tblSigeExportDocumento
	{
		#region Constructors

		public tblSigeExportDocumentoList(Sige3Database Database)
			: base(Database)
		{
		}

		#endregion

		#region List Load Methods

		/// <summary>
		/// The long argument is passed unchanged as the procedure's only parameter.
		/// </summary>
		public void SelectRowBySigeExport(long SigeExport)
		{
			LoadFromSP("tblSigeExportDocumento_clist_SelectRowBySigeExport", SigeExport);
		}


		#endregion

	}

}
