/*
 * Typed list of tblTr2000ExportarLog entities over Sige3Database that adds one unfiltered load
 * method.
 */
using System;

using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblTr2000ExportarLogList<T>
		: DBEntityListBase<T, Sige3Database> where T : tblTr2000ExportarLog
	{
		public tblTr2000ExportarLogList( Sige3Database Database )
			: base( Database )
		{
		}

		/// <summary>
		/// Takes no arguments, so LoadFromSP receives only the fixed name.
		/// </summary>
		public void SelectRowAll1()
		{
			LoadFromSP ("tblTr2000ExportarLog_clist_SelectRowAll1");
		}
	}
}
