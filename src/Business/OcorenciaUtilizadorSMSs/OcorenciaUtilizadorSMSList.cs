using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Data;
using QuabeLor.Business.Ocorrencias;

namespace QuabeLor.Business.OcorenciaUtilizadorSMSs
{
    /// <summary>
    /// List of message links for incidents.
    /// </summary>
    public class OcorenciaUtilizadorSMSList : tblOcorrenciaUtilizadorSMSList<OcorenciaUtilizadorSMS>
    {
        public OcorenciaUtilizadorSMSList(Sige3Database db)
            : base(db)
        {

        }

        protected override OcorenciaUtilizadorSMS CreateItem(Sige3Database database)
        {
            return new OcorenciaUtilizadorSMS(database);
        }

        /// <summary>
        /// Reads every row from the application-wide database.
        /// </summary>
        public static OcorenciaUtilizadorSMSList GetAll()
        {
            OcorenciaUtilizadorSMSList ls = new OcorenciaUtilizadorSMSList(Sige3AppBase.Database);
            ls.SelectAll();
            return ls;
        }
        /// <summary>
        /// Devove uma lista de OcorrenciaUtilizadorSMSs a partir de uma Ocorrencia especificada.
        /// </summary>
        /// <param name="ocout">Ocorrencia especificada.</param>
        /// <returns>Lista de OcorrenciaUtilizadorSMSs a partir de uma Ocorrencia especificada</returns>
        public static OcorenciaUtilizadorSMSList GetByOcorrencia(Ocorrencia ocout)
        {
            OcorenciaUtilizadorSMSList lst = new OcorenciaUtilizadorSMSList(Sige3AppBase.Database);
            // A null incident gives an empty list, never null.
            if (ocout != null) lst.SelectByOcorrencia(ocout.ID);
            return lst;
        }
    }
}
