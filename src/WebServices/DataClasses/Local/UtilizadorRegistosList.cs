/*
 * Builds a per-user list of schedules from a list of BRegistoWS items. Each item carries one
 * schedule and the users it applies to. Constroi copies that schedule into the group of every
 * listed user and creates a group the first time a user shows up. Before a group is created, the
 * database is told to clear that user's schedule for the given terminal and type, so the clear
 * happens once per user in each call.
 */
using System.Collections.Generic;
using QuabeLor.Business.Biometria;
using QuabeLor.Sige3.Business;

namespace QuabeLor.WebServices.DataClasses.Local
{
    internal class UtilizadorRegistosList: List<UtilizadorRegistos>
    {
        /// <summary>
        /// Example: item A with users 5 and 7 and item B with user 5 gives two groups. User 5 has
        /// schedules from A and B, and user 7 has A's only. ClearScheduleUtilizador runs once for
        /// user 5 and once for user 7.
        /// </summary>
        internal static UtilizadorRegistosList Constroi(BRegistoWSList lista,long terminalid,int tipo)
        {
            int pos = -1;
            UtilizadorRegistos urr;
            UtilizadorRegisto ur;
            UtilizadorRegistosList urrs = new UtilizadorRegistosList();

            foreach (BRegistoWS item in lista)
            {
                for (int i = 0; i < item.Utilizadores.Count; i++)
                {
                    pos = urrs.IndexOfUser(item.Utilizadores[i].refUtilizador);
                    // The clear is called here, before the group exists, so entries that arrive
                    // later for the same user in this call never clear it again.
                    if (pos ==-1)//Não Existe
                    {
                        //Avisa a base que remova o horário de um utilizador
                        Sige3AppBase.Database.PropertiesProvider.ClearScheduleUtilizador(item.Utilizadores[i].refUtilizador, terminalid, tipo);

                        urr= new UtilizadorRegistos(item.Utilizadores[i].refUtilizador);
                        ur = new UtilizadorRegisto( item.DataInicio, item.DataFim, item.Seg, item.Ter, item.Qua, item.Qui, item.Sex, item.Sab, item.Dom);
                        urr.Horarios.Add(ur);
                        urrs.Add(urr);
                    }
                    else
                    {
                        ur = new UtilizadorRegisto( item.DataInicio, item.DataFim, item.Seg, item.Ter, item.Qua, item.Qui, item.Sex, item.Sab, item.Dom);
                        urrs[pos].Horarios.Add(ur);
                    }
                }
            }
            return urrs;
        }
        /// <summary>
        /// A linear scan by UserID that returns the first match or -1, so each lookup costs time in
        /// proportion to the number of groups already built.
        /// </summary>
        private int IndexOfUser(long p)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].UserID == p)
                    return i;
            }
            return -1;
        }
    }
}
