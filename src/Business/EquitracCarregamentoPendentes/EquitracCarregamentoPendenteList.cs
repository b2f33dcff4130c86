/*
 * Collection type for EquitracCarregamentoPendente rows; the base list calls CreateItem for each
 * loaded row, so every item is built on this list's database.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.EquitracCarregamentoPendentes
{
    public class EquitracCarregamentoPendenteList : tblEquitracCarregamentoPendenteList<EquitracCarregamentoPendente>
    {
        #region Constructor and Destructor

        public EquitracCarregamentoPendenteList(Sige3Database db) : base(db) { }

        protected override EquitracCarregamentoPendente CreateItem(Sige3Database database)
        {
            return new EquitracCarregamentoPendente(database);
        }
        #endregion

        #region System Tasks

        /// <summary>
        /// Loads every row that the base SelectAll returns into a new list on the application-wide
        /// database; an empty table gives an empty list, not null.
        /// </summary>
        public static EquitracCarregamentoPendenteList GetAll()
        {
            EquitracCarregamentoPendenteList list = new EquitracCarregamentoPendenteList(Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }
        #endregion

        #region Others

        #endregion
    }
}
