using System.Collections.Generic;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Business.Pos;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Types.Enums;

namespace QuabeLor.Sige3.Encomendas
{
    /// <summary>
    /// Gestão de encomendas
    /// </summary>
    public class GestorEncomendaSchedule
    {

        #region Encomendas

        /// <summary>
        /// cria uma nova encomenda
        /// </summary>
        public static EncomendaSchedule NewEncomendaSchedule()
        {
            // Returns an unsaved, empty schedule; nothing is read from the database.
            return new EncomendaSchedule();
        }


        /// <summary>
        /// Retorna uma lista de encomendas para mostrar nas comboboxes e listboxes e listas genericas.
        /// </summary>
        public static List<object> GetEncomendaScheduleListAsGeneric()
        {
            // Loads every schedule on each call; nothing is cached.
            return GetEncomendaScheduleList().AsGeneric;
        }

        /// <summary>
        /// Retorna uma lista de encomendas
        /// </summary>
        public static EncomendaScheduleList GetEncomendaScheduleList()
        {
            EncomendaScheduleList list = new EncomendaScheduleList();
            // No filter is applied, so the list holds all schedules.
            list.SelectAll();
            
            return list;
        }

        #endregion
    }
}
