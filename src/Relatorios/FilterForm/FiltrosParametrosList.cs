using System;
using System.Collections.Generic;
using System.Globalization;

namespace QuabeLor.Relatorios.FilterForm
{
    /// <summary>
    /// The filter values of one run of a report. Query.GetListaCampos puts them into the stored SQL
    /// in place of the &lt;#ID?...#&gt; markers.
    /// </summary>
    public class FiltrosParametrosList : List<FiltrosParametros>
    {
        /// <summary>
        /// The key values of the rows selected in filter id, joined with ","; "" when the filter
        /// has no entry or no row is selected.
        /// </summary>
        public string GetSelectedValuesByID(long id)
        {
            FiltrosParametros p = Find(x => x.ID == id);
            if (p == null)
                return "";
            return GetSelectedValuesByID(id, p.CampoChave);
        }

        /// <summary>
        /// The values of column campo in the rows selected in filter id, joined with ","; rows
        /// without that column add nothing.
        /// </summary>
        public string GetSelectedValuesByID(long id, string campo)
        {
            FiltrosParametros p = Find(x => x.ID == id);
            if (p == null || campo == null)
                return "";
            List<string> valores = new List<string>();
            foreach (Dictionary<string, object> linha in p.Linhas)
            {
                object valor;
                if (linha.TryGetValue(campo, out valor))
                    valores.Add(Convert.ToString(valor, CultureInfo.InvariantCulture));
            }
            return string.Join(",", valores.ToArray());
        }
    }
}
