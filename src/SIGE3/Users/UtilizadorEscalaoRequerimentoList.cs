/*
 * Loads a user's escalão applications and checks whether any is in force on a day. IsValid goes
 * through SelectByUtilizador on the application-wide database. CreateItem lets the base list build
 * typed rows.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Sige3.Users
{
    public class UtilizadorEscalaoRequerimentoList : tblUtilizadorEscalaoRequerimentoList<UtilizadorEscalaoRequerimento>
    {
        public UtilizadorEscalaoRequerimentoList(Sige3Database db) : base(db) { }

        protected override UtilizadorEscalaoRequerimento CreateItem(Sige3Database database)
        {
            return new UtilizadorEscalaoRequerimento(database);
        }

        public static UtilizadorEscalaoRequerimentoList SelectByUtilizador(Sige3Database db, Utilizador ut)
        {
            var l = new UtilizadorEscalaoRequerimentoList(db);
            // A null user leaves the list empty and runs no query.
            if (ut != null) l.SelectRowByUtilizador(ut.ID);
            return l;
        }

        /// <summary>
        /// True when the user has an application in force on that day (from Data to Validade,
        /// both included).
        /// </summary>
        public static bool IsValid(Utilizador ut, DateTime dt)
        {
            if (ut == null) return false;
            var l = SelectByUtilizador(Sige3AppBase.Database, ut);
            // Only date parts are compared, so an application valid until day 20 still counts at
            // 23:59 on day 20, and one match is enough.
            return l.Exists(r => r.Data.Date <= dt.Date && dt.Date <= r.Validade.Date);
        }
    }
}
