/*
 * Typed list base for tblUtilizadorDisciplina rows. Each query method hands a stored procedure
 * name and an ordered argument array to the inherited LoadFromSP, and concrete subclasses supply T
 * and the Sige3Database.
 */
using System;
using BusinessLayer;
using System.Data.SqlClient;

namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public  abstract class tblUtilizadorDisciplinaList<T> : DBEntityListBase<T, Sige3Database>
		where T: tblUtilizadorDisciplina
	{
        public tblUtilizadorDisciplinaList(Sige3Database Database)
            :
            base(Database)
        {
        }

        public void SelectByUtilizadorDisciplina(long UtilizadorID, long Disciplina)
        {
            // Arguments are positional, so the user id must stay before Disciplina to match the
            // procedure's parameters.
            this.LoadFromSP("tblUtilizadorDisciplina_clist_SelectByUtilizadorDisciplina", new object[] {UtilizadorID, Disciplina});
        }

        public void SelectRowByUtilizador(long UtilizadorID)
        {
            this.LoadFromSP("tblUtilizadorDisciplina_clist_SelectRowByUtilizador", new object[] {UtilizadorID});
        }
	}
}
