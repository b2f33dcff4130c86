/*
 * Provides static queries that return lists of SMS rows. SelectByDatasRemetenteDestinatarios maps
 * an optional sender and an optional recipient group onto one of several date-range queries,
 * choosing by the first group kind whose flag is set. SelectByDatasRemetenteDestinatariosLista
 * runs that once per group and concatenates the results. When the group list is null or empty, it
 * runs once with no group. The year, cycle and class queries also pass the current AnoLectivoID.
 */
using System;
using QuabeLor.Data.Sige3;
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Business.Config.Operadores;
using QuabeLor.Business.UtilizadoresConjuntos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Types.Enums;

namespace QuabeLor.Business.SMSs
{
    public class SMSList : tblSMSList<SMS>
    {

        public SMSList(Sige3Database db) : base(db) { }

        protected override SMS CreateItem(Sige3Database database)
        {
            return new SMS(database);
        }

        public static SMSList GetAll()
        {
            var list = new SMSList(MioApplication.Database);
            list.SelectAll();
            return list;
        }

        /// <summary>
        /// Select all Unsent SMS
        /// </summary>
        public static SMSList GetUnsent()
        {
            var list = new SMSList(MioApplication.Database);
            list.SelectUnsent();
            return list;
        }

        public static SMSList SelectByDatasRemetenteDestinatarios(DateTime inicio, DateTime fim, Operador remetente, UtilizadoresConjunto conjunto)
        {
            var list = new SMSList(MioApplication.Database);
            // A null sender is passed to the queries as ID 0.
            var remID = remetente == null ? 0 : remetente.ID;
            // With no group, the query is by user with ID 0. The checks below run in order, so a
            // group with several flags set uses the first one that matches (IsAno before IsCiclo,
            // and so on).
            if (conjunto == null) list.ByDatasRemetenteUtilizador(inicio, fim, remID, 0);
            else if (conjunto.IsAno) list.ByDatasRemetenteAno(inicio, fim, remID, conjunto.refAno, MioApplication.AnoLectivoID);
            else if (conjunto.IsCiclo) list.ByDatasRemetenteCiclo(inicio, fim, remID, conjunto.refCiclo, MioApplication.AnoLectivoID);
            else if (conjunto.IsGrupo) list.ByDatasRemetenteUtilizadorGrupo(inicio, fim, remID, conjunto.refUtilizadorGrupo);
            else if (conjunto.IsTipo) list.ByDatasRemetenteUtilizadorTipo(inicio, fim, remID, (int)conjunto.TipoUtilizador);
            else if (conjunto.IsTurma) list.ByDatasRemetenteTurma(inicio, fim, remID, conjunto.refTurma, MioApplication.AnoLectivoID);
            else if (conjunto.IsUtilizador) list.ByDatasRemetenteUtilizador(inicio, fim, remID, conjunto.refUtilizador);
            // If no flag is set, no query runs and the list is returned empty.
            return list;
        }

        public static SMSList SelectByDatasRemetenteDestinatariosLista(DateTime inicio, DateTime fim, Operador remetente, System.Collections.Generic.List<UtilizadoresConjunto> conjuntos)
        {
            var list = new SMSList(MioApplication.Database);
            // Results are appended with no duplicate removal, so an SMS matched by two overlapping
            // groups appears twice.
            if (conjuntos == null || conjuntos.Count == 0) list.AddRange(SelectByDatasRemetenteDestinatarios(inicio, fim, remetente, null));
            else
                foreach (var conj in conjuntos)
                    list.AddRange(SelectByDatasRemetenteDestinatarios(inicio, fim, remetente, conj));
            return list;
        }

        public static SMSList SelectByDatasTipo(DateTime dataInicio, DateTime dataFim, TipoSMS tipoSMS)
        {
            var list = new SMSList(MioApplication.Database);
            // The enum is passed as its integer value to the message-type query.
            list.SelectByDatasMensagemTipo(dataInicio, dataFim, (int)tipoSMS);
            return list;
        }
    }
}
