using QuabeLor.Data.Sige3;
using System;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// List of tblAcessoPontoElevadorPiso records. It is filled by stored procedures keyed either
    /// on an elevator access point, or on an access point together with a rule profile.
    /// </summary>
    [Serializable]
    public abstract class tblAcessoPontoElevadorPisoList<T> : DBEntityListBase<T, Sige3Database> 
        where T : tblAcessoPontoElevadorPiso
    {
        
        #region Construtor

        public tblAcessoPontoElevadorPisoList(Sige3Database Database)
            : base(Database)
        {
        }

        #endregion

        #region Métodos de seleção

        /// <summary>
        /// Seleciona os registros Sige3 'Controladoras de Elevadores' pela propriedade 'refAcessoPontoElevador'
        /// <br/><b>Sql Server Stored Procedure:</b> 'tblAcessoPontoElevadorPiso_SelectByrefAcessoPontoElevador'.
        /// </summary>
        /// <param name="refAcessoPontoElevador">refAcessoPontoElevador desejado.</param>
        public void SelectByrefAcessoPontoElevador(long refAcessoPontoElevador)
        {
            LoadFromSP("tblAcessoPontoElevadorPiso_SelectByrefAcessoPontoElevador", refAcessoPontoElevador);
        }

        /// <summary>
        /// Seleciona os registros Sige3 'tblAcessoPontoElevadorPiso' pelo ponto de acesso e acesso de elevador desejados.
        /// </summary>
        /// <param name="refAcessoPonto">ID do ponto de acesso</param>
        /// <param name="refAcessoRegraProfile">ID do AcessoRegraProfiles.</param>
        public void SelectRowAcessoPontoAutorizado(long refAcessoPonto, long refAcessoRegraProfile)
        {
            // The argument order is access point first, then rule profile. Both are long, so
            // swapping them is not caught at compile time.
            LoadFromSP("tblAcessoPontoElevadorPiso_clist_SelectRowAcessoPontoAutorizado", refAcessoPonto, refAcessoRegraProfile);
        }

        /// <summary>
        /// Basicamente a mesma coisa que SelectRowAcessoPontoAutorizado, porém o que muda é que recebe os dados com 
        /// o NOT IN '(select TodosOsValoresDoInSemParenteses)'
        /// 
        /// Seleciona os registros Sige3 'tblAcessoPontoElevadorPiso' pelo ponto de acesso e acesso de elevador desejados.
        /// </summary>
        /// <param name="refAcessoPonto">ID do ponto de acesso</param>
        /// <param name="refAcessoRegraProfile">ID do AcessoRegraProfiles</param>
        public void SelectRowAcessoPontoNotAutorizado(long refAcessoPonto, long refAcessoRegraProfile)
        {
            // Takes the same two arguments, in the same order, as SelectRowAcessoPontoAutorizado.
            LoadFromSP("tblAcessoPontoElevadorPiso_clist_SelectRowAcessoPontoNotAutorizado", refAcessoPonto, refAcessoRegraProfile);
        }

        #endregion

    }
}
