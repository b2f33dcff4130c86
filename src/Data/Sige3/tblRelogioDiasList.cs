/*
 * Typed list of tblRelogioDias rows built on DBViewBase. Its one query hands LoadFromSP a
 * procedure name and an object array holding the user id, start date and end date in that
 * positional order.
 */
using System;

namespace QuabeLor.Data.Sige3 {
    using System;
    using System.Windows.Forms;

    [Serializable]
    public abstract class tblRelogioDiasList<T> : DBViewBase<T, Sige3Database> 
		where T : tblRelogioDias {

		public tblRelogioDiasList(Sige3Database Database) : base(Database) { }
        //-------------------------
        public void SelectByUtilizadorDatas(System.Int64 Utilizador, System.DateTime Inicio, System.DateTime Fim)
		{
            LoadFromSP("tblRelogioDias_clist_SelectByUtilizadorDatas", new object[] {Utilizador, Inicio, Fim});
		}
	}

}
