/* 

Button-generated, write all your code
between the #region and #endregion tags.
........................................
$Revision: 3.1.67.56 $
*/
namespace QuabeLor.Data.Sige3
{
    #region add namespaces and code here

    using System;

    #endregion


    /// <summary>
    /// Typed list of sibling link rows, loaded by one of several stored procedures keyed on a
    /// single reference.
    /// </summary>
    [Serializable()]
    public abstract class tblPIUtilizadorIrmaosList<T>
        : DBEntityListBase<T,Sige3Database> where T : tblPIUtilizadorIrmaos
    {
        #region constructor

        /// <summary>
        /// Initializes a new instance of the tblPIUtilizadorIrmaos class
        /// </summary>
        public tblPIUtilizadorIrmaosList(Sige3Database Database)
            : base(Database)
        {
        }

        #endregion

        /// <param name="refPIUtilizadorBase">the value for 'refPIUtilizadorBase'</param>
        public void SelectByrefPIUtilizadorBase(long refPIUtilizadorBase)
        {
            // Gets all sibling links recorded for one applicant.
            LoadFromSP("tblPIUtilizadorIrmaos_SelectByrefPIUtilizadorBase", refPIUtilizadorBase);
        }

        /// <param name="refUtilizador">the value for 'refUtilizador'</param>
        public void SelectByrefUtilizador(long refUtilizador)
        {
            // Gets links whose sibling is an enrolled user with this reference.
            LoadFromSP("tblPIUtilizadorIrmaos_SelectByrefUtilizador", refUtilizador);
        }

        /// <param name="refPIUtilizador">the value for 'refPIUtilizador'</param>
        public void SelectByrefPIUtilizador(long refPIUtilizador)
        {
            // Gets links whose sibling is another applicant with this reference.
            LoadFromSP("tblPIUtilizadorIrmaos_SelectByrefPIUtilizador", refPIUtilizador);
        }

        /// <param name="ID">the value for 'ID'</param>
        public void SelectRowByBase(long ID)
        {
            // The ID here is passed to a different procedure than SelectByrefPIUtilizadorBase, so
            // the result shape may differ.
            LoadFromSP("tblPIUtilizadorIrmaos_clist_SelectRowByBase", ID);
        }

        /// <param name="ID">the value for 'ID'</param>
        public void SelectUtilizadorRowByPreInscrito(long ID)
        {
            // Takes an ID and calls a separate procedure from the by-reference selects above.
            LoadFromSP("tblPIUtilizadorIrmaos_clist_SelectUtilizadorRowByPreInscrito", ID);
        }
    }
}
