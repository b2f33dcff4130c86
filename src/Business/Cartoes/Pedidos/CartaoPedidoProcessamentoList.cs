/*
 * Typed list of card request processing rows. CreateItem builds each loaded row on the given
 * database.
 */
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Cartoes.Pedidos
{
    public class CartaoPedidoProcessamentoList : tblCartaoPedidoProcessamentoList<CartaoPedidoProcessamento>
    {
        public CartaoPedidoProcessamentoList(Sige3Database db) : base(db) { }

        protected override CartaoPedidoProcessamento CreateItem(Sige3Database database)
        {
            return new CartaoPedidoProcessamento(database);
        }
    }
}
