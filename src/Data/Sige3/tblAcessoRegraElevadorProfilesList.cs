using QuabeLor.Data.Sige3;
using System;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// List of elevator rule links. It can be selected from the rule profile side or from the
    /// tblAcessoPontoElevadorPiso side, each by a single ID.
    /// </summary>
    [Serializable]
    public abstract class tblAcessoRegraElevadorProfilesList<T> : DBEntityListBase<T, Sige3Database> 
        where T : tblAcessoRegraElevadorProfiles
    {
        
        #region Construtor

        public tblAcessoRegraElevadorProfilesList(Sige3Database Database)
            : base(Database)
        {
        }

        #endregion

        #region Métodos de seleção

        /// <summary>
        /// Seleciona os registros Sige3 'Regra de Elevadores Perfil' pela propriedade 'refAcessoRegraProfiles'
        /// <br/><b>Sql Server Stored Procedure:</b> 'tblAcessoRegraElevadorProfiles_SelectByrefAcessoRegraProfiles'.
        /// </summary>
        /// <param name="refAcessoRegraProfiles">refAcessoRegraProfiles desejado.</param>
        public void SelectByrefAcessoRegraProfiles(long refAcessoRegraProfiles)
        {
            LoadFromSP("tblAcessoRegraElevadorProfiles_SelectByrefAcessoRegraProfiles", refAcessoRegraProfiles);
        }

        /// <summary>
        /// Seleciona os registros Sige3 'Regra de Elevadores Profile' pela propriedade 'refAcessoPontoElevadorPiso'
        /// <br/><b>Sql Server Stored Procedure:</b> 'tblAcessoRegraElevadorProfiles_SelectByrefAcessoPontoElevadorPiso'.
        /// </summary>
        /// <param name="refAcessoPontoElevadorPiso">refAcessoPontoElevadorPiso desejado.</param>
        public void SelectByrefAcessoPontoElevadorPiso(long refAcessoPontoElevadorPiso)
        {
            // Both selectors take one long ID with nothing to tell them apart by type. The method
            // chosen decides which procedure runs.
            LoadFromSP("tblAcessoRegraElevadorProfiles_SelectByrefAcessoPontoElevadorPiso", refAcessoPontoElevadorPiso);
        }

        #endregion

    }
}
