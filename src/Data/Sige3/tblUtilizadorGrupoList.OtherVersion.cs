/*
 * Typed list base for tblUtilizadorGrupo rows. Each of its four query methods passes one filter
 * value and a stored procedure name to the inherited LoadFromSP.
 */
using System;
using MioData;
using BusinessLayer;

namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public  abstract class tblUtilizadorGrupoList<T> : DBEntityListBase<T, Sige3Database>
		where T: tblUtilizadorGrupo
	{
        public tblUtilizadorGrupoList(Sige3Database Database)
            :
            base(Database)
        {
        }

        public void SelectByExternalID(string CodigoExtra)
        {
            this.LoadFromSP("tblUtilizadorGrupo_clist_SelectRowBy_ExternalID", new object[] {CodigoExtra});
        }

        /// <summary>
        /// The filter is taken as a string, even though the parameter is named ID.
        /// </summary>
        public void SelectRowByAvencas(string ID)
        {
            this.LoadFromSP("tblUtilizadorGrupo_clist_SelectRowByAvencas", new object[] {ID});
        }

        /// <summary>
        /// Icon and PlanoAlimentar are passed as int, not long.
        /// </summary>
        public void SelectRowByIcon(int Icon)
        {
            this.LoadFromSP("tblUtilizadorGrupo_clist_SelectRowByIcon", new object[] {Icon});
        }

        public void SelectRowByPlanoAlimentar(int PlanoAlimentar)
        {
            this.LoadFromSP("tblUtilizadorGrupo_clist_SelectRowByPlanoAlimentar", new object[] {PlanoAlimentar});
        }
	}
}
