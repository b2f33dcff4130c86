using System.Collections.Generic;
using QuabeLor.Data.Reports;

namespace QuabeLor.Data
{
    /// <summary>
    /// The connection-level services of a database: the SQL call log and report field discovery.
    /// </summary>
    public interface IMioDatabase
    {
        void StartLogger(string name);
        void StartLogger(string path, string name);
        List<ReportField> GetSelectFields(string sql);
    }
}
