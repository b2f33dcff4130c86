/*
 * Turns per-user access day counts for one class and date range into plain objects, one per row
 * that AcessosDList.SelectByTurmaDatas returns, each carrying a process number and a day count.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Business.Disciplinas;
using QuabeLor.Business.Logs;
using QuabeLor.Business.NotasFaltas;
using QuabeLor.Business.Turmas;
using QuabeLor.Sige3.Business;
using QuabeLor.Applications;
using QuabeLor.Business.Acessos;
using QuabeLor.Business.Utilizadores;


namespace QuabeLor.WebServices.DataClasses
{
    public class WSAcessoContagem
    {
        public WSAcessoContagem()
        { }
        public long Processo { get; set; }
        public int Dias { get; set; }

        /// <summary>
        /// Rows keep the order of the selection; an empty selection gives an empty list, not null.
        /// </summary>
        public static List<WSAcessoContagem> GetUltimoAcessoByTurmaDia(long turmaid, DateTime dataI, DateTime dataF)
        {
            List<WSAcessoContagem> result = new List<WSAcessoContagem>();
            AcessosDList ac = new AcessosDList();
            ac.SelectByTurmaDatas(turmaid, dataI, dataF);
            foreach (AcessosD item in ac)
            {
                WSAcessoContagem i = new WSAcessoContagem();
                i.Processo = item.Processo;
                i.Dias = item.Dias;
                result.Add(i);
            }

            return result;
        }

    }
}
