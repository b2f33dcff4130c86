/*
 * Reads and writes one stored date through the properties provider of the shared Sige3AppBase
 * database, with no caching in between.
 */
namespace QuabeLor.Business
{
    using System;
    using Sige3.Business;

    public class ClsImportacaoProdesis
    {
        public static DateTime GetLastData()
        {
            return (DateTime)Sige3AppBase.Database.PropertiesProvider.ImportacaoProdesisGetData();
        }

        public static void SetLastData(DateTime data)
        {
            Sige3AppBase.Database.PropertiesProvider.ImportacaoProdesisSetData(data);
        }

    }
}
