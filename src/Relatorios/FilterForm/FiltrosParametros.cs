using System.Collections.Generic;

namespace QuabeLor.Relatorios.FilterForm
{
    /// <summary>
    /// What the operator picked in one filter of a report's filter form: the rows chosen from the
    /// filter's query, each as column name and value, and the column that keys them.
    /// </summary>
    public class FiltrosParametros
    {
        public FiltrosParametros()
        {
            Linhas = new List<Dictionary<string, object>>();
        }

        /// <summary>
        /// ID of the filter (rptFiltro) these values belong to.
        /// </summary>
        public long ID { get; set; }

        /// <summary>
        /// Name of the key column of the filter's query.
        /// </summary>
        public string CampoChave { get; set; }

        /// <summary>
        /// The selected rows.
        /// </summary>
        public List<Dictionary<string, object>> Linhas { get; set; }
    }
}
