/*
 * Defines a row type whose InitFromReader reads no columns and returns true. It also defines a
 * list that loads such rows for one user id through LoadFromSP.
 */
using System;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
	public abstract class tblUtilizadorReferencia : DBEBase<Sige3Database>
	{
        public tblUtilizadorReferencia(Sige3Database Database)
            :
            base(Database)
        {
        }
        /// <summary>
        /// Ignores the reader completely, so a loaded row carries nothing from its columns.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
			return true;
		}
    }
	
	[Serializable()]
	public abstract class tblUtilizadorReferenciaList<T> : DBViewBase<T,Sige3Database> where T : tblUtilizadorReferencia
	{
        public tblUtilizadorReferenciaList(Sige3Database Database)
            :
            base(Database)
        {
        }
        public void SelectByRowUtilizador(long userid)
        {
            LoadFromSP("tblUtilizadorReferencia_clist_SelectByRowUtilizador", userid);
        }
    }
}
