/*
 * Typed list of formatting rules: CreateItem makes each item a Formatacao, and SelectByRelatorio
 * creates a list and fills it with one report's rules in a single call.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Relatorios
{
    /// <summary>
    /// The formatting rules of reports.
    /// </summary>
    public class FormatacaoList : QuabeLor.Data.Sige3.rptFormatacaoList<Formatacao>
    {
        public FormatacaoList(Sige3Database db)
            : base(db)
        {
        }

        protected override Formatacao CreateItem(Sige3Database database)
        {
            return new Formatacao(database);
        }

        /// <summary>
        /// The formatting rules of one report.
        /// </summary>
        public static FormatacaoList SelectByRelatorio(Sige3Database db, long relatorioID)
        {
            FormatacaoList list = new FormatacaoList(db);
            // The list is returned whatever the select finds, so a report without rules gives an
            // empty list, not null.
            list.SelectRowByRelatorio(relatorioID);
            return list;
        }
    }
}
