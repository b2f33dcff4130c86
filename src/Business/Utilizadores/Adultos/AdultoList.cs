/*
 * Typed list of Adulto rows. The static SelectAll builds a list on a given database and fills it,
 * and CreateItem supplies the object for each row.
 */
using System.Windows.Forms;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Utilizadores.Adultos
{
    //----------------------------------------
    //--  Classe AdultoList
    //----------------------------------------
    public class AdultoList : tblAdulto1List<Adulto>
    {

		#region "Construtor"
		//-------------------------------------------------\
		//--  Construtor
		//-------------------------------------------------/
		public AdultoList(Sige3Database db)
            : base(db)
        {
        }
        #endregion

        #region Static
        /// <summary>
        /// Returns a new list on the database passed in, already filled by SelectRowAll1.
        /// </summary>
        public static AdultoList SelectAll(Sige3Database db)
        {
            AdultoList al = new AdultoList(db);
            al.SelectRowAll1();
            return al;
        }

        /// <summary>
        /// The base list calls this whenever it needs an item, so every element is an Adulto on the
        /// same database.
        /// </summary>
        protected override Adulto CreateItem(Sige3Database database)
        {
            return new Adulto(database);
        }

        #endregion
    }
}
