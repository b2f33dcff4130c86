/*
 * Holds a plain list of UtilizadorAcesso1 items tied to a database and finds items by their access
 * id.
 */
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Types.Enums2;

namespace QuabeLor.Business.Utilizadores
{
    public class UtilizadorAcesso1List : List<UtilizadorAcesso1>
    {

        #region ctor
        Sige3Database _database;

        public Sige3Database Database
        {
            get { return _database; }
        }

        public UtilizadorAcesso1List(Sige3Database db)
        {
            _database = db;
        }

        #endregion

        #region Persistence

        /// <summary>
        /// Scans in list order and stops at the first match. Returns -1 when no item has the given
        /// id.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int index = -1;
            for (int i = 0; i < this.Count && (index == -1); i++)
            {
                if (this[i].UtilizadorAcessoID == ID)
                    index = i;
            }
            return index;
        } 
        #endregion
    }
}
