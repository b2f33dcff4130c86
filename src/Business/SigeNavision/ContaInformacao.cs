/*
 * Binds the conta record and its contaList base to concrete types. The list's CreateItem builds
 * ContaInformacao rows, and Clone returns a shallow memberwise copy whose reference fields are
 * shared with the original rather than duplicated.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Config.Operadores;

namespace QuabeLor.Business.SigeNavision
{
    public class ContaInformacao : conta
    {
        public ContaInformacao(Sige3Database db) : base(db)
        {        }
    }

    public class ContaInformacaoList : contaList<ContaInformacao>
    {
        public ContaInformacaoList(Sige3Database db)
        : base(db)
        {
        }
        protected override ContaInformacao CreateItem(Sige3Database database)
        {
            return new ContaInformacao(database);
        }

        public ContaInformacaoList Clone()
        {
            return (ContaInformacaoList)this.MemberwiseClone();
        }
    }
}
