/*
 * Represents one placed order line that is being delivered, and writes it into a billing document.
 * The constructor takes the order row and a unit price, and captures the quantity and the amount
 * already delivered. The price getters derive Total and FaltaPagar from those values on each read.
 * When the line is Selected, one of the DocumentAddLine overloads writes product lines plus an
 * advance line for the amount already paid. The overload that takes a balance result also splits
 * the lines against that balance and deducts what it used. DocumentAddLineCancel writes a single
 * order line instead.
 */
using System;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Sige3.Encomendas
{
    public class EncomendaForDeliver
    {
        private Data.tblEncomendaOrder _Encomenda;
        private QuabeLor.Business.Produtos.Produto _produto;
        private QuabeLor.Business.Produtos.PrecoProduto _preco;
        private QuabeLor.Business.Produtos.PrecoProduto _pago;
        /// <summary>
        /// Defaults to 1 but is overwritten by the constructor with the order row's Quant.
        /// </summary>
        private int _quant = 1;
        private Boolean _selected = false;

        internal EncomendaForDeliver(Data.tblEncomendaOrder Encomenda, QuabeLor.Business.Produtos.PrecoProduto preco)
        {
            _Encomenda = Encomenda;
            _produto = Encomenda.Produto;
            _quant = Encomenda.Quant;
            // The amount already delivered is kept as a price whose second value is 0.
            _pago = new QuabeLor.Business.Produtos.PrecoProduto(Encomenda.ValorEntregue, 0);
            _preco = preco;
        }

        public QuabeLor.Business.Produtos.Produto Produto
        {
            get { return _produto; }
        }

        public QuabeLor.Business.Produtos.PrecoProduto Preco
        {
            get { return _preco; }
        }

        public QuabeLor.Business.Produtos.PrecoProduto Total
        {
            // Computed on every read from the current price and quantity, so it is never cached.
            get { return Preco.MultiplicadoPor(_quant); }
        }

        public QuabeLor.Business.Produtos.PrecoProduto FaltaPagar
        {
            // Built on each read from Total and Pago through SubtraidoDe.
            get { return Total.SubtraidoDe(Pago); }
        }

        public QuabeLor.Business.Produtos.PrecoProduto Pago
        {
            get { return _pago; }
        }

        public Boolean Selected
        {
            get { return _selected; }
            // Raises OnSelectionChanged on every assignment, even when the value does not change.
            set
            {
                _selected = value;
                RaiseOnSelectionChanged();
            }
        }

        /// <summary>
        /// Skipped entirely when the line is not selected. Otherwise it adds the delivery line with
        /// the full quantity, then an advance line carrying _pago under the ValorEntregue caption.
        /// </summary>
        internal void DocumentAddLine(QuabeLor.Business.Documentos.Documento doc)
        {
            if (!Selected) return;
            QuabeLor.Business.Produtos.PrecoProduto nunitario;
            if (doc.Conta.Tipo == QuabeLor.Business.Utilizadores.Contas.ContaTipos.MultiBanco)
            {
                nunitario = new QuabeLor.Business.Produtos.PrecoProduto(_preco.Valor2, _preco.Valor);
            }
            else
                nunitario = _preco;
            doc.Linhas.AddNormalEntrega(_Encomenda, _quant, nunitario);
            doc.Linhas.AddAdiantamento(Strings.MioResources.ValorEntregue, _pago);
        }

        /// <summary>
        /// Like the overload above, but it uses the balance in saldores. The second price value of
        /// the line is covered by saldores.Value1 as far as that reaches, and the consumed amounts
        /// are removed from saldores. Because saldores is passed by ref, successive calls share and
        /// use up one balance.
        /// </summary>
        internal void DocumentAddLine(QuabeLor.Business.Documentos.Documento doc, ref QuabeLor.Business.Pos.AnaliseSaldoResult saldores)
        {
            QuabeLor.Business.Produtos.PrecoProduto nunitario;
            Decimal descvalue = 0;
            Decimal nqt = 0;
            Decimal totalcomdesconto = 0;
            Decimal totalsemdesconto = 0;
            Decimal minvlr = 0;

            QuabeLor.Business.Documentos.DocumentoLinhaList dlist = new QuabeLor.Business.Documentos.DocumentoLinhaList(Sige3AppBase.Database);


            if (!Selected) return;

            QuabeLor.Business.Documentos.DocumentoLinha l;
            QuabeLor.Business.Produtos.PrecoProduto preco = _preco;
            if (doc.Conta.Tipo == QuabeLor.Business.Utilizadores.Contas.ContaTipos.MultiBanco)
            {
                // As in the overload above, the two price values are swapped for these lines only;
                // _preco itself is left as it was.
                preco = new QuabeLor.Business.Produtos.PrecoProduto(_preco.Valor2, _preco.Valor);
                // PreencheNormal only builds a line in the scratch list dlist to read its totals;
                // nothing is added to doc here.
                l = dlist.PreencheNormal(_Encomenda.Produto, _quant, preco);
            }
            else
            {
                l = dlist.PreencheNormal(_Encomenda.Produto, _quant, preco);
            }

            // The balance is smaller than the line's Total2ComIva, so only part of the line can be
            // charged against it.
            if (l.Total2ComIva > saldores.Value1)
            {
                descvalue = saldores.Value1;
                // Total1ComIva plus the part of Total2ComIva the balance does not cover.
                totalsemdesconto = l.Total1ComIva - saldores.Value1 + l.Total2ComIva;

                // Counts the whole units whose Valor2 the balance fully covers. Example: Valor2 4,
                // balance 10, quantity 5 gives nqt 2.
                nqt = Math.Floor(descvalue / preco.Valor2);
                if (nqt > 0)
                {

                    l = doc.Linhas.AddNormalEntrega(_Encomenda, (int)nqt, preco);

                    // The balance left after the whole units, here (2.5 - 2) * 4 = 2.
                    minvlr = (descvalue / preco.Valor2 - nqt) * preco.Valor2;
                    if (minvlr != 0)
                    {
                        // One unit gets a split price: its first value comes from rounding Valor2
                        // minus the remainder, its second from the remainder. Both pass through
                        // GetPrecoUnitario.
                        nunitario = new QuabeLor.Business.Produtos.PrecoProduto(
                            dlist.GetPrecoUnitario(
                                 _Encomenda.Produto, MioConv.Arredondamento(preco.Valor2 - minvlr), 1F, ref totalcomdesconto
                                ),
                            dlist.GetPrecoUnitario( _Encomenda.Produto,
                                minvlr, 1F,
                                ref totalcomdesconto
                            ));
                        l = doc.Linhas.AddNormalEntrega(_Encomenda, 1.0, nunitario);
                        // In the example, 5 - 2 - 1 = 2 units are left for the next line.
                        nqt = _quant - nqt - 1;
                    }
                    else
                        nqt = _quant - nqt;

                    // Units beyond the balance are charged at Valor only, with a second value of
                    // 0.
                    l = doc.Linhas.AddNormalEntrega(_Encomenda, (int)nqt, new QuabeLor.Business.Produtos.PrecoProduto(preco.Valor, 0));
                }
                else
                {
                    // The balance covers not even one unit's Valor2. The whole quantity is then
                    // written as a single line of quantity 1: its first value comes from the
                    // rounded uncovered total, its second from the balance.
                    nunitario = new QuabeLor.Business.Produtos.PrecoProduto(
                        dlist.GetPrecoUnitario(
                                _Encomenda.Produto, MioConv.Arredondamento(totalsemdesconto), 1F, ref totalcomdesconto
                        ),
                        dlist.GetPrecoUnitario(
                                _Encomenda.Produto, descvalue, 1F, ref totalcomdesconto
                        )
                    );
                    l = doc.Linhas.AddNormalEntrega(_Encomenda, 1.0, nunitario);
                }
            }
            else
            {
                // The balance covers the whole line, so exactly its Total2ComIva is consumed and
                // the line is added unchanged.
                descvalue = l.Total2ComIva;
                totalsemdesconto = l.Total1ComIva;
                l = doc.Linhas.AddNormalEntrega(_Encomenda, _quant, preco);
            }
            // This runs on every selected path, so the balance always shrinks by what this line
            // used.
            saldores.RemoveValues(descvalue, totalsemdesconto);

            doc.Linhas.AddAdiantamento(Strings.MioResources.ValorEntregue, _pago);


        }
        /// <summary>
        /// Used instead of the delivery methods: for a selected line it writes one order entry with
        /// the quantity and the paid amount.
        /// </summary>
        internal void DocumentAddLineCancel(QuabeLor.Business.Documentos.Documento doc)
        {
            if (!Selected) return;
            doc.Linhas.AddEncomenda(_Encomenda, _quant, _pago);
        }

        public event EventOnSelectionChanged OnSelectionChanged;
        public delegate void EventOnSelectionChanged();
        private void RaiseOnSelectionChanged()
        {
            if (OnSelectionChanged != null) OnSelectionChanged();
        }
    }
}
