/*
 * A Utilizador that also looks up that user's card on each Select, so CardNumber can be read
 * without another query.
 */
using System.Linq;
using QuabeLor.Business.Cartoes;
using QuabeLor.Business.Vectores;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Utilizadores
{
    class UtilizadorListCartaoItem : Utilizador
    {
        Cartao _cartao;
        public UtilizadorListCartaoItem(Sige3Database db)
            : base(db)
        {
            _cartao = null;
        }
        public override bool Select(long UtilizadorID)
        {
            bool r = false;

            // The previous card is dropped before loading, so a failed Select leaves no card from
            // an earlier user.
            _cartao = null;
            r = base.Select(UtilizadorID);

            if (r)
                _cartao = Cartao.GetByUtilizador(Database, this);

            return r;
        }
        public long CardNumber
        {
            // Gives 0 when the user has no card or the last Select failed.
            get { return _cartao == null ? 0 : _cartao.CardNumber; }
        }
    }
}
