/*
 * Lists payment requests from the database, either all rows or SIBS-provider rows within a date
 * range.
 */
using QuabeLor.Business.Escaloes;
using QuabeLor.Business.Terceiros;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using System;

namespace QuabeLor.Business.Documentos
{
    public class DocumentoAPIList : tblDocumentoAPIList<DocumentoAPI>
    {
        public DocumentoAPIList(Sige3Database db) : base(db) { }
        protected override DocumentoAPI CreateItem(Sige3Database database)
        {
            return new DocumentoAPI(database);
        }

        public static DocumentoAPIList GetAll()
        {
            var lst = new DocumentoAPIList(Sige3AppBase.Database);
            lst.SelectAll();
            return lst;
        }
        /// <summary>
        /// Queries SIBS-provider requests between inicio and fim; inclusiveness of the bounds is
        /// set by the underlying select.
        /// </summary>
        public static DocumentoAPIList GetSIBS(DateTime inicio, DateTime fim)
        {
            var lst = new DocumentoAPIList(Sige3AppBase.Database);
            lst.SelectRowByDataProviderSIBS(inicio,fim);
            return lst;
        }
    }
}
