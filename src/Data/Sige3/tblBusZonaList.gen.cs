/*
 * Offers four tblBusZona row selectors. Each one forwards a fixed clist stored procedure name and
 * its arguments to the inherited LoadFromSP, and the element type is the tblBusZona subtype given
 * by a concrete subclass.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    
    
    /// <summary>
    /// Lista (List) de registos da entidade 'tblBusZona'.
    /// </summary>
    [System.Serializable()]
    public abstract class tblBusZonaList<T> : DBEntityListBase<T, Sige3Database>  where T : tblBusZona
    {
        public tblBusZonaList(Sige3Database Database): base(Database) {}

#region "Listas ligadas por chaves privadas"
        public void SelectRowAll1()
        {
           // An empty array is passed, so the procedure is called with no arguments.
           base.LoadFromSP("tblBusZona_clist_SelectRowAll1", new object[] {  });
        }

        public void SelectRowByGrupo(long GrupoID)
        {
           base.LoadFromSP("tblBusZona_clist_SelectRowByGrupo", new object[] { GrupoID });
        }

        public void SelectRowByParagem(long ID)
        {
           // The argument named ID is sent as the procedure's only value; its name plays no part
           // in the call.
           base.LoadFromSP("tblBusZona_clist_SelectRowByParagem", new object[] { ID });
        }

        public void SelectRowByPasse(long PasseID)
        {
           base.LoadFromSP("tblBusZona_clist_SelectRowByPasse", new object[] { PasseID });
        }
#endregion
    }
}
