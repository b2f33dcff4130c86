using QuabeLor.Data.Sige3;
using System;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// List built on DBViewBase over secActionUser items. The only loader it adds is SelectAll, and
    /// there is no insert or update path here.
    /// </summary>
    [Serializable]
    public abstract class secActionUserList<T> : DBViewBase<T, Sige3Database>
        where T : secActionUser
    {

        #region Construtor

        public secActionUserList(Sige3Database Database)
            : base(Database)
        {
        }

        #endregion

        #region Métodos de seleção

        /// <summary>
        /// Seleciona todos ações disponíveis no grupo secActionUser.
        /// </summary>
        /// <param name="UserID">ID do operador que está logado</param>
        public void SelectAll(long UserID)
        {
            LoadFromSP("secActionUser_clist_SelectAll", UserID);
        }

        #endregion
    }
}
