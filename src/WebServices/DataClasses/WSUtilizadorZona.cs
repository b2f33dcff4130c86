/*
 * Assigns users to bus zones in bulk. Users are looked up by external ID, and the result list has
 * one entry per input, in input order.
 */
using System.Collections.Generic;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Strings;
using System.Xml.Serialization;

namespace QuabeLor.WebServices.DataClasses
{
    public class WSUtilizadorZona
    {
        public WSUtilizadorZona() { }
        public long ZonaID { get; set; }
        public string UtilizadorExternalID { get; set; }


        /// <summary>
        /// A user not found gives a UtilizadorNaoExiste error. Otherwise refBusZona is set and
        /// Update runs, and a failed update records the user's ErrorMsg. Each item is handled on
        /// its own, so one failure does not stop the items after it.
        /// </summary>
        public static List<Result> SalvarLista(List<WSUtilizadorZona> zonas)
        {
            List<Result> lista = new List<Result>();
            foreach(WSUtilizadorZona item in zonas)
            {
                Utilizador u = Utilizador.GetByExternalID(item.UtilizadorExternalID);
                if (u == null)
                    lista.Add(Result.Error(MioResources.UtilizadorNaoExiste));
                else
                {
                    u.refBusZona = item.ZonaID;
                    if (u.Update())
                        lista.Add(Result.NewOk());
                    else
                        lista.Add(Result.Error(u.ErrorMsg()));
                }
            }
            return lista;
        }
    }
}
