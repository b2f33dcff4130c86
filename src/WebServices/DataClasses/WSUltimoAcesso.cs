/*
 * Returns, for a class (turma) and a day, the process number and date of each last access, copied
 * into plain objects with settable properties.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Business.Acessos;

namespace QuabeLor.WebServices.DataClasses
{
    public class WSUltimoAcesso
    {
        public WSUltimoAcesso() { }
        public long Processo { get; set; }
        public DateTime Data { get; set; }

        /// <summary>
        /// Each UltimoAcessoDia becomes a new WSUltimoAcesso in the order the business list yields
        /// them, and an empty selection gives an empty list.
        /// </summary>
        public static List<WSUltimoAcesso> GetUltimoAcessoByTurmaDia(long turmaid,DateTime dia)
        {
            List<WSUltimoAcesso> lista=new List<WSUltimoAcesso>();
            UltimoAcessoDiaList lstua = new UltimoAcessoDiaList();
            lstua.SelectByTurmaDia(turmaid, dia);
            foreach (UltimoAcessoDia u in lstua)
            {
                WSUltimoAcesso wsu = new WSUltimoAcesso();
                wsu.Processo = u.Processo;
                wsu.Data = u.Data;
                lista.Add(wsu);
            }
            return lista;

        }
    }
}
