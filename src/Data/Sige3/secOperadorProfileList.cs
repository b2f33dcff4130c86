using QuabeLor.Data.Sige3;
using System;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Loader for operator-profile links. Each selector fills the list from one stored procedure
    /// that takes a single ID argument.
    /// </summary>
    [Serializable]
    public abstract class secOperadorProfileList<T> : DBEntityListBase<T, Sige3Database>
        where T : secOperadorProfile
    {

        #region Construtor

        public secOperadorProfileList(Sige3Database Database)
            : base(Database)
        {
        }

        #endregion

        #region Métodos de seleção

        /// <summary>
        /// Seleciona os registros Sige3 'secOperadorProfile' pela propriedade 'refSecurityProfile'
        /// <br/><b>Sql Server Stored Procedure:</b> secOperadorProfile_SelectByrefSecurityProfile.
        /// </summary>
        /// <param name="refSecurityProfile">refSecurityProfile desejado.</param>
        public void SelectByrefSecurityProfile(long refSecurityProfile)
        {
            // The ID is passed straight through with no check here, so zero reaches the procedure
            // as is.
            LoadFromSP("secOperadorProfile_SelectByrefSecurityProfile", refSecurityProfile);
        }

        /// <summary>
        /// Seleciona os perfis ligados ao operador.
        /// </summary>
        /// <param name="OperadorID">ID do operador.</param>
        public void SelectRowByOperador(long OperadorID)
        {
            LoadFromSP("secOperadorProfile_clist_SelectRowByOperador", OperadorID);
        }

        /// <summary>
        /// Seleciona todos os operadores ligados a um perfil, caso o perfil seja o administrador seleciona todos os usuarios.
        /// </summary>
        /// <param name="ProfileID">ID do perfil ao qual o operador está associado</param>
        public void SelectRowByProfile(long ProfileID)
        {
            LoadFromSP("secOperadorProfile_clist_SelectRowByProfile", ProfileID);
        }

        #endregion
    }
}
