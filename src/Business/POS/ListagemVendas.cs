/*
 * Builds a sales listing row on the PosMapaVendas base, starting with empty description and VAT
 * text, zero price, total and quantity, and VAT not included.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using QuabeLor.Types;

namespace QuabeLor.Business.POS
{
    public class ListagemVendas : PosMapaVendas
    {
        public ListagemVendas(Sige3Database db)
            : base(db)
        {
            this.Descricao = "";
            this.Iva = "";
            this.PrecoUnitario = 0;
            this.Total = 0;
            this.ivaincluido = false;
            this.Qtd = 0;
        }
    }
}
