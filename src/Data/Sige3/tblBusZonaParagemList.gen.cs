/*
 * Loads tblBusZonaParagem rows through the inherited LoadFromSP. Rows are filtered by one of the
 * two reference columns, or fetched with the parameterless clist procedure.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    
    
    /// <summary>
    /// Lista (List) de registos da entidade 'tblBusZonaParagem'.
    /// </summary>
    [System.Serializable()]
    public abstract class tblBusZonaParagemList<T> : DBEntityListBase<T, Sige3Database>  where T : tblBusZonaParagem
    {
        /// <summary>
        /// The Database is only forwarded to the base constructor; this class keeps no fields of
        /// its own.
        /// </summary>
        public tblBusZonaParagemList(Sige3Database Database): base(Database) {}

#region "Listas ligadas por chave estrangeira"
        public void SelectByrefParagem(long refParagem)
        {
           base.LoadFromSP("tblBusZonaParagem_SelectByrefParagem", new object[] { refParagem });
        }

        public void SelectByrefZona(long refZona)
        {
           base.LoadFromSP("tblBusZonaParagem_SelectByrefZona", new object[] { refZona });
        }
#endregion

#region "Listas ligadas por chaves privadas"
        public void SelectRowAll1()
        {
           // The empty object array means no arguments are sent to this procedure.
           base.LoadFromSP("tblBusZonaParagem_clist_SelectRowAll1", new object[] {  });
        }
#endregion
    }
}
