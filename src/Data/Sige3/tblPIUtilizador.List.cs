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
    /// Typed list of pre-enrolment records. Each Select method replaces or fills the list from one
    /// stored procedure.
    /// </summary>
    [Serializable()]
    public abstract class tblPIUtilizadorList<T>
        : DBEntityListBase<T,Sige3Database> where T : tblPIUtilizador
    {
        #region constructor

        /// <summary>
        /// Initializes a new instance of the tblPIUtilizador class
        /// </summary>
        public tblPIUtilizadorList(Sige3Database Database)
            : base(Database)
        {
        }

        #endregion

        /// <param name="estado">the value for 'estado'</param>
        public void SelectRowByEstado(int estado)
        {
            // The status value is passed as int, although refEstado on the record is a long.
            LoadFromSP("tblPIUtilizador_clist_SelectRowByEstado", estado);
        }

        /// <param name="estado">the value for 'estado'</param>
        /// <param name="Ano">the value for 'Ano'</param>
        /// <param name="AnoLectivo">the value for 'AnoLectivo'</param>
        public void SelectRowByEstadoAnosEscolarELectivo(int estado, long Ano, long AnoLectivo)
        {
            // The arguments go in the order status, school year reference, academic year
            // reference, matching the procedure's parameter order.
            LoadFromSP("tblPIUtilizador_clist_SelectRowByEstadoAnosEscolarELectivo", estado, Ano, AnoLectivo);
        }
    }
}
