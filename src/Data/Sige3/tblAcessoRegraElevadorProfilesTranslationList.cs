using QuabeLor.Data.Sige3;
using System;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// View over elevator rule translations. Both loaders call stored procedures that take no
    /// arguments and differ only in which procedure runs.
    /// </summary>
    [Serializable]
    public abstract class tblAcessoRegraElevadorProfilesTranslationList<T> : DBViewBase<T, Sige3Database>
        where T : tblAcessoRegraElevadorProfilesTranslation
    {
        
        #region Construtor

        public tblAcessoRegraElevadorProfilesTranslationList(Sige3Database Database)
            : base(Database)
        {
        }

        #endregion

        #region Métodos de seleção

        /// <summary>
        /// Busca as traduções da regra de elevador.
        /// <br/><b>Sql Server Stored Procedure:</b> 'tblAcessoRegraElevadorProfilesTranslation_clist_AccessLevelID'.
        /// </summary>
        public void AccessLevelID()
        {
            // Takes no filter argument, so any narrowing of the result is left to the procedure.
            LoadFromSP("tblAcessoRegraElevadorProfilesTranslation_clist_AccessLevelID");
        }

        /// <summary>
        /// Busca as traduções da regra de elevador.
        /// <br/><b>Sql Server Stored Procedure:</b> 'tblAcessoRegraElevadorProfilesTranslation_clist_FloorLevelID'.
        /// </summary>
        public void FloorLevelID()
        {
            LoadFromSP("tblAcessoRegraElevadorProfilesTranslation_clist_FloorLevelID");
        }

        #endregion

    }
}
