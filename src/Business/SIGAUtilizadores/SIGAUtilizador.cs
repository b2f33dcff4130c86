using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.SIGAUtilizadores
{
    /// <summary>
    /// Link between a user and the user's account on the school platform (SIGA), with the
    /// platform balance last fetched (Saldo, positive when the user has money).
    /// </summary>
    public class SIGAUtilizador : tblSIGAUtilizador
    {
        public SIGAUtilizador(Sige3Database db) : base(db) { }

        /// <summary>
        /// The link of the user, or null when the user has none.
        /// </summary>
        public static SIGAUtilizador GetByrefUtilizador(Sige3Database db, Utilizador ut)
        {
            var l = new SIGAUtilizadorList(db);
            l.SelectByrefUtilizador(ut.ID);
            return l.FirstOrDefault();
        }

        public static SIGAUtilizador GetByIDUtilizador(long utilizadorID)
        {
            var l = new SIGAUtilizadorList(Sige3AppBase.Database);
            l.SelectByIDUtilizador(utilizadorID);
            return l.FirstOrDefault();
        }

        public static SIGAUtilizador GetByIDSiga(string idSiga)
        {
            var l = new SIGAUtilizadorList(Sige3AppBase.Database);
            l.SelectByIDSiga(idSiga);
            return l.FirstOrDefault();
        }

        /// <summary>
        /// The platform balance stored for the user (0 when the user has no link), read again from
        /// the database.
        /// </summary>
        public static decimal SaldoGuardado(Utilizador ut)
        {
            if (ut == null) return 0;
            var siga = GetByIDUtilizador(ut.ID);
            return siga == null ? 0 : siga.Saldo;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new SIGAUtilizadorList(Database);
        }
    }
}
