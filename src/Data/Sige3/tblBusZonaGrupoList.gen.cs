/*
 * Gives tblBusZonaGrupo lists two row selectors. Each one hands a fixed stored procedure name and
 * its arguments to the inherited LoadFromSP. The class is abstract and generic, so a concrete
 * subclass supplies the element type.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    
    
    /// <summary>
    /// Lista (List) de registos da entidade 'tblBusZonaGrupo'.
    /// </summary>
    [System.Serializable()]
    public abstract class tblBusZonaGrupoList<T> : DBEntityListBase<T, Sige3Database>  where T : tblBusZonaGrupo
    {
        public tblBusZonaGrupoList(Sige3Database Database): base(Database) {}

#region "Listas ligadas por chaves privadas"
        public void SelectRowByZona(long ZonaID)
        {
           base.LoadFromSP("tblBusZonaGrupo_clist_SelectRowByZona", new object[] { ZonaID });
        }

        public void SelectRowByZonaProduto(long ZonaID, long produtoid)
        {
           // ZonaID goes first and produtoid second. The array is positional, so swapping them
           // would send each value to the other procedure parameter.
           base.LoadFromSP("tblBusZonaGrupo_clist_SelectRowByZonaProduto", new object[] { ZonaID, produtoid });
        }
#endregion
    }
}
