/*
 * Collection of Actividade records whose GetAll factory loads every row from the application-wide
 * database.
 */
using QuabeLor.Data.Sige3;
using QuabeLor;
using QuabeLor.Business;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Actividades
{
	// Classe de colecções Actividade (tblActividade)
	public class ActividadeList : tblActividadeList<Actividade>
	{
		public ActividadeList( Sige3Database db ) : base( db )
		{
		}

		/// <summary>
		/// Lets the base list create Actividade objects as rows are read.
		/// </summary>
		protected override Actividade CreateItem(Sige3Database database)
		{
			return new Actividade(database);
		}

		public static ActividadeList GetAll()
		{
			ActividadeList mL = new ActividadeList(Sige3AppBase.Database);
			mL.SelectAll();
			return mL;
		}
	}
}
