/*
 * Abstract generic list of tblAvencaPeriodicidadeBloco entities bound to Sige3Database; each
 * Select method hands a stored procedure name and one long key to LoadFromSP.
 */
using System;
using System.Data.SqlClient;


namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Represents a collection of tblAvencaPeriodicidadeBloco objects.
    /// </summary>
    [global::System.Serializable()]
    public abstract class tblAvencaPeriodicidadeBlocoList<T>
        : DBEntityListBase<T, Sige3Database> where T : tblAvencaPeriodicidadeBloco
    {
        public tblAvencaPeriodicidadeBlocoList(Sige3Database Database)
            : base(Database)
		{
		}

        public void SelectByrefAvencaPeriodicidade(long refAvencaPeriodicidade)
        {

            LoadFromSP("tblAvencaPeriodicidadeBloco_SelectByrefAvencaPeriodicidade", refAvencaPeriodicidade);

        }

        /// <summary>
        /// Names the clist procedure, a different one from SelectByrefAvencaPeriodicidade, though
        /// both take a single long.
        /// </summary>
        public void SelectRowByAvencaPeriodicidade(long ID)
        {
            LoadFromSP("tblAvencaPeriodicidadeBloco_clist_SelectRowByAvencaPeriodicidade", ID);
        }

    }

}
