using QuabeLor.Data.Sige3;
using System;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// List of door records. Its only added loader selects the records that belong to one access
    /// point.
    /// </summary>
    [Serializable]
    public abstract class tblAcessoPontoPortaList<T> : DBEntityListBase<T, Sige3Database> 
        where T : tblAcessoPontoPorta
    {
        
        #region Construtor

        public tblAcessoPontoPortaList(Sige3Database Database)
            : base(Database)
        {
        }

        #endregion

        #region Métodos de seleção

        /// <summary>
        /// Seleciona os registros Sige3 'tblAcessoPontoPorta' pela propriedade refAcessoPonto
        /// <br/><b>Sql Server Stored Procedure:</b> 'tblAcessoPontoPorta_SelectByrefAcessoPonto'.
        /// </summary>
        /// <param name="refAcessoPonto">refAcessoPonto desejado.</param>
        public void SelectByrefAcessoPonto(long refAcessoPonto)
        {
            // The ID is sent unchecked, so zero reaches the procedure as is.
            LoadFromSP("tblAcessoPontoPorta_SelectByrefAcessoPonto", refAcessoPonto);
        }

        #endregion

    }
}
