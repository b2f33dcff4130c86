/*
 * Typed list base for tblUtilizadorEscalaoRequerimento rows. Each method passes a stored procedure
 * name, plus the user id when filtering, to the inherited LoadFromSP.
 */
using System;
using BusinessLayer;

namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public  abstract class tblUtilizadorEscalaoRequerimentoList<T> : DBEntityListBase<T, Sige3Database>
		where T: tblUtilizadorEscalaoRequerimento
	{
        public tblUtilizadorEscalaoRequerimentoList(Sige3Database Database)
            :
            base(Database)
        {
        }

        public void SelectRowAll1()
        {
            // Uses the LoadFromSP overload that takes no argument array.
            this.LoadFromSP("tblUtilizadorEscalaoRequerimento_clist_SelectRowAll1");
        }

        public void SelectRowByUtilizador(long ID)
        {
            this.LoadFromSP("tblUtilizadorEscalaoRequerimento_clist_SelectRowByUtilizador", new object[] {ID});
        }
	}
}
