/*
 * Selects tblBusZonaGrupoZona rows by calling the inherited LoadFromSP with a fixed stored
 * procedure name and a one-element argument array. The selectors in the foreign-key region use
 * procedures named after their column, and the custom one uses the clist-prefixed name.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    
    
    /// <summary>
    /// Lista (List) de registos da entidade 'tblBusZonaGrupoZona'.
    /// </summary>
    [System.Serializable()]
    public abstract class tblBusZonaGrupoZonaList<T> : DBEntityListBase<T, Sige3Database>  where T : tblBusZonaGrupoZona
    {
        public tblBusZonaGrupoZonaList(Sige3Database Database): base(Database) {}

#region "Listas ligadas por chave estrangeira"
        public void SelectByrefZona(long refZona)
        {
           base.LoadFromSP("tblBusZonaGrupoZona_SelectByrefZona", new object[] { refZona });
        }

        public void SelectByrefZonaGrupo(long refZonaGrupo)
        {
           base.LoadFromSP("tblBusZonaGrupoZona_SelectByrefZonaGrupo", new object[] { refZonaGrupo });
        }
#endregion

#region "Listas ligadas por chaves privadas"
        public void SelectRowByZonaGrupo(long GrupoZonaID)
        {
           // Only the value of GrupoZonaID is sent, not its C# name. Which procedure parameter it
           // fills is decided by its position alone.
           base.LoadFromSP("tblBusZonaGrupoZona_clist_SelectRowByZonaGrupo", new object[] { GrupoZonaID });
        }
#endregion
    }
}
