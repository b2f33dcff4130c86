/*
 * List of UtilizadorAdultoAutorizado rows with lookup by row ID and a static loader by Utilizador.
 * Contains and IndexOf both go through IndexOfID, so membership is judged by ID rather than by
 * reference. GetByAdulto builds its list on Sige3AppBase.Database, not on a database supplied by
 * the caller.
 */
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Controls;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business.Controls;
using QuabeLor.Applications;
using QuabeLor.Sige3.Business;
using System.Windows.Forms;
using QuabeLor.Strings;
using QuabeLor.Business.Sistema;

namespace QuabeLor.Business.Utilizadores.Adultos
{
    //----------------------------------------
    //--  Classe UtilizadorAdultoAutorizadoList
    //----------------------------------------
    public class UtilizadorAdultoAutorizadoList : tblUtilizadorAdultoAutorizadoList<UtilizadorAdultoAutorizado>
    {

		//-------------------------------------------------\
		//--  Construtor
		//-------------------------------------------------/
		public UtilizadorAdultoAutorizadoList(Sige3Database db)
            : base(db)
        { }


		#region "Métodos"

		//-------------------------------------------------\
		//--  Clone
		//-------------------------------------------------/
        public UtilizadorAdultoAutorizadoList Clone()
        {
            // MemberwiseClone makes a shallow copy, so reference-type fields are shared with the
            // original rather than duplicated.
            return (UtilizadorAdultoAutorizadoList)MemberwiseClone();
        }

		//-------------------------------------------------\
		//--  Contains
		//--  Diz se a instância está ou não na lista.
		//-------------------------------------------------/
        public bool Contains(UtilizadorAdultoAutorizado item)
        {
            return IndexOf(item) != -1;
        }


		//-------------------------------------------------\
		//--  IndexOfID
		//-------------------------------------------------/
        public int IndexOfID(long ID)
        {
            int i = -1;
            // Linear scan that stops at the first match. With duplicate IDs it returns the lowest
            // index, and with no match it returns -1.
            for (int j = 0; j < Count && i == -1; j++) if (this[j].UtilizadorAdultoAutorizadoID == ID) i = j;
            return i;
        }
		

		//-------------------------------------------------\
		//--  IndexOf
		//-------------------------------------------------/
        public int IndexOf(UtilizadorAdultoAutorizado item)
        {
            // A null item is treated as absent instead of being dereferenced.
            if (item == null) return -1;
            return IndexOfID(item.UtilizadorAdultoAutorizadoID);
        }

		#endregion

        #region Protected
        /// <summary>
        /// Neste método deve apenas ser instanciado um novo objecto
        /// a partir da classe criada. Ele é utilizado sempre que uma
        /// nova instância vai ser adicionada à lista.
        /// </summary>
        protected override UtilizadorAdultoAutorizado CreateItem(Sige3Database database)
        {
            // The base list calls this each time it adds a row, so the items share this list's
            // database.
            return new UtilizadorAdultoAutorizado(database);
        }
        #endregion

        #region Static

        //---------------------------------------------
        //--  Select By Adulto
        //---------------------------------------------
        public static UtilizadorAdultoAutorizadoList GetByAdulto(Utilizador utilizador)
        {
            // Uses the application-wide database. utilizador must be non-null, because its
            // UtilizadorID is read on the next line.
            UtilizadorAdultoAutorizadoList aal = new UtilizadorAdultoAutorizadoList(Sige3AppBase.Database);
            aal.SelectRowByUtilizador(utilizador.UtilizadorID);
            return aal;
        }
        #endregion

    }
}
