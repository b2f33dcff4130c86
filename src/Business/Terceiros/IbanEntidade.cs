using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Terceiros
{
    /// <summary>
    /// A bank account (IBAN) of the school's entity that a client's direct debits are collected
    /// into.
    /// </summary>
    public class IbanEntidade : tblIBanEntidade
    {
        public IbanEntidade(Sige3Database db)
            : base(db)
        {
        }

        public static IbanEntidade GetByID(Sige3Database db, long id)
        {
            if (id == 0) return null;
            IbanEntidade i = new IbanEntidade(db);
            if (!i.Select(id)) return null;
            return i;
        }
    }
}
