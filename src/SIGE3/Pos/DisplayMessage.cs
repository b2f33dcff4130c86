/*
 * Drives one entry on the two-line customer display owned by a PosDisplay2, writing both lines
 * through its Cls. Plain messages show fixed text, can expire after a number of seconds and can
 * scroll lines wider than the display. Product messages put quantity, description and price on
 * line one and a total on line two, scroll the description and, for some account types, alternate
 * between two prices. Show marks every entry in the owning DisplayMessages inactive before
 * activating this one, and each tick handler returns early unless its entry is active, so only the
 * shown entry redraws. Expiry goes back to the owner through DeleteMe.
 */
using QuabeLor.Sige3.Business;
using System;
using System.Windows.Forms;
namespace QuabeLor.Sige3.Pos {
    public class DisplayMessage {
        private PosDisplay2 _Parent;
        private DisplayMessages list;
        private DisplayMessages.Tipos _tipo;
        /// <summary>
        /// Seconds. Zero or less means the entry never expires on its own, and no expiry timer is
        /// created.
        /// </summary>
        private int timeout;
        private String _s1 = ""; private String _s2 = "";
        private bool _active = false;
        private PosSessionProdutc _prod;
        private PosSession _session;
        private QuabeLor.Business.Utilizadores.Contas.UtilizadorConta _conta;
        private String sq;
        /// <summary>
        /// sn holds the padded description, sn1 the window currently shown, and snl the width left
        /// for the description between quantity and price.
        /// </summary>
        private String sn; String sn1;
        private int snl;
        private bool _forcescroll = false;
        private System.Timers.Timer _timerTimeouts;
        private System.Windows.Forms.Timer _timerProdPreco2;
        /// <summary>
        /// False shows Preco2 and Total2, true shows Preco and Total1. The price timer flips it
        /// only for Cliente and contaOutraEntidade accounts.
        /// </summary>
        private bool prodPreco2;
        private System.Windows.Forms.Timer _timerProdScroll;
        private int indexProdScroll;
        private System.Windows.Forms.Timer _timerForceScroll; private int indexForceScroll; private int indexForceScroll2;

        public DisplayMessage(PosDisplay2 Parent, DisplayMessages.Tipos tipo, DisplayMessages list, int timeout) {
            this.timeout = timeout;
            this.list = list; _tipo = tipo;
            if (timeout > 0) {
                // Seconds are converted to milliseconds. The timer is created disabled, so the
                // countdown starts at ShowStandard rather than at construction.
                _timerTimeouts = new System.Timers.Timer(timeout * 1000);
                _timerTimeouts.Elapsed += _timerTimeouts_Elapsed;
                _timerTimeouts.Enabled = false;
            }
            _timerProdScroll = new System.Windows.Forms.Timer(); _timerProdScroll.Interval = 1000; _timerProdScroll.Tick += _timerProdScroll_Tick;
            _timerProdPreco2 = new System.Windows.Forms.Timer(); _timerProdPreco2.Interval = 3000; _timerProdPreco2.Tick += _timerProdPreco2_Tick;
            _timerForceScroll = new System.Windows.Forms.Timer(); _timerForceScroll.Interval = 1000; _timerForceScroll.Tick += _timerForceScroll_Tick;
            _Parent = Parent;
        }
        public DisplayMessage(PosDisplay2 Parent, DisplayMessages.Tipos tipo, DisplayMessages list, String s1, String s2, int timeout) : this(Parent, tipo, list, timeout) {
            _s1 = s1; _s2 = s2;
        }
        public DisplayMessage(PosDisplay2 Parent, DisplayMessages.Tipos tipo, DisplayMessages list, String s1, String s2, int timeout, bool forcescroll) : this(Parent, tipo, list, timeout) {
            _s1 = s1; _s2 = s2; _forcescroll = forcescroll;
        }
        /// <summary>
        /// Product entries use timeout 0, so they stay until they are replaced or cleared.
        /// </summary>
        public DisplayMessage(PosDisplay2 Parent, DisplayMessages list, PosSessionProdutc prod, PosSession session, QuabeLor.Business.Utilizadores.Contas.UtilizadorConta conta) : this(Parent, DisplayMessages.Tipos.Product, list, 0) {
            _prod = prod; _session = session; _conta = conta;
        }
        public DisplayMessages.Tipos Tipo { get { return _tipo; } }
        /// <summary>
        /// Stops all timers without touching the display. The owner calls this when a slot is
        /// replaced or cleared, and the finalizer calls it as well.
        /// </summary>
        public void Delete() {
            if (_timerTimeouts != null) _timerTimeouts.Enabled = false;
            if (_timerProdScroll != null) _timerProdScroll.Enabled = false;
            if (_timerProdPreco2 != null) _timerProdPreco2.Enabled = false;
            if (_timerForceScroll != null) _timerForceScroll.Enabled = false;
        }
        public void Show() {
            // Deactivating the others first makes their pending ticks return early, so they cannot
            // overwrite this entry.
            list.InactiveAll();
            _active = true;
            if (_tipo == DisplayMessages.Tipos.Product)
                ShowProduct();
            else
                ShowStandard();
        }
        public void ShowStandard() {
            _Parent.Cls(_s1, _s2);
            // The guard is needed because the expiry timer exists only when timeout is positive.
            if (timeout > 0) _timerTimeouts.Enabled = true;
            if (_forcescroll) _timerForceScroll.Enabled = true;
        }
        public void ShowProduct() {
            // The product is drawn first because the scroll tick reads sn and snl, which only
            // ProdutoRefresh sets. The first scroll step then waits 3 seconds.
            ProdutoRefresh();
            _timerProdScroll.Interval = 3000;
            _timerProdScroll.Enabled = true;
            _timerProdPreco2.Enabled = true;
        }
        /// <summary>
        /// A null account, or any type other than Cliente, contaOutraEntidade and Tabela, always
        /// shows Sub_Total_ with Total1. For the three listed types, TotalSub_ with Total2 is shown
        /// while prodPreco2 is false, and Total with Total1 after it flips. Tabela accounts are
        /// never flipped by the price timer, so they always show Total2.
        /// </summary>
        private String ProdutoGetTotal() {
            if (_conta == null) return _Parent.strLR(Strings.MioResources.Sub_Total_, _session.Total1AsStr);
            if (_conta.Tipo != QuabeLor.Business.Utilizadores.Contas.ContaTipos.Cliente && _conta.Tipo != QuabeLor.Business.Utilizadores.Contas.ContaTipos.contaOutraEntidade && _conta.Tipo != QuabeLor.Business.Utilizadores.Contas.ContaTipos.Tabela) return _Parent.strLR(Strings.MioResources.Sub_Total_, _session.Total1AsStr);
            if (!prodPreco2) return _Parent.strLR(Strings.MioResources.TotalSub_, _session.Total2AsStr);
            return _Parent.strLR(Strings.MioResources.Total, _session.Total1AsStr);
        }
        private String ProdutPreco {
            get {
                // Preco2 is paired with Total2 in the same phase, so both lines change together on
                // each 3-second flip.
                if (_conta != null && _conta.Tipo == QuabeLor.Business.Utilizadores.Contas.ContaTipos.Cliente && !prodPreco2) return _prod.Preco2AsStr;
                if (_conta != null && _conta.Tipo == QuabeLor.Business.Utilizadores.Contas.ContaTipos.contaOutraEntidade && !prodPreco2) return _prod.Preco2AsStr;
                return _prod.PrecoAsStr;
            }
        }
        /// <summary>
        /// The timer is turned off before DeleteMe so it fires only once. The owner then clears the
        /// slot and may show another entry.
        /// </summary>
        private void _timerTimeouts_Elapsed(object sender, System.Timers.ElapsedEventArgs e) {
            _timerTimeouts.Enabled = false;
            list.DeleteMe(this);
        }
        /// <summary>
        /// Each over-long line advances one character every 500 ms, holds for 2 s when its end
        /// reaches the right edge, and then jumps back with a 3 s hold. For example, with
        /// DisplayLength 20 and a 23-character line, the index goes 1, 2, 3 (20 + 3 = 23, pause),
        /// then 4 wraps to 0. Both lines share this timer, so when both are long the interval set
        /// by the second line is the one kept.
        /// </summary>
        private void _timerForceScroll_Tick(object sender, EventArgs e) {
            if (!_active) return;
            if (_s1.Length > _Parent.DisplayLength) {
                _timerForceScroll.Interval = 500;
                indexForceScroll++;
                if (_Parent.DisplayLength + indexForceScroll == _s1.Length) {
                    _timerForceScroll.Interval = 2000;
                }
                if (_Parent.DisplayLength + indexForceScroll > _s1.Length) {
                    indexForceScroll = 0;
                    _timerForceScroll.Interval = 3000;
                }
            }
            if (_s2.Length > _Parent.DisplayLength) {
                _timerForceScroll.Interval = 500;
                indexForceScroll2++;
                if (_Parent.DisplayLength + indexForceScroll2 == _s2.Length) {
                    _timerForceScroll.Interval = 2000;
                }
                if (_Parent.DisplayLength + indexForceScroll2 > _s2.Length) {
                    indexForceScroll2 = 0;
                    _timerForceScroll.Interval = 3000;
                }
            }
            MessageRefresh();
        }
        private void MessageRefresh() {
            String l1 = ""; String l2 = "";
            // Each line starts at its own scroll index, and the rest of the string is passed to
            // Cls unchanged.
            l1 = _s1.Substring(indexForceScroll);
            l2 = _s2.Substring(indexForceScroll2);
            _Parent.Cls(l1, l2);
        }
        private void _timerProdPreco2_Tick(object sender, EventArgs e) {
            if (_prod == null) return;
            if (_conta == null) return;
            if (_conta.Tipo != QuabeLor.Business.Utilizadores.Contas.ContaTipos.Cliente && _conta.Tipo != QuabeLor.Business.Utilizadores.Contas.ContaTipos.contaOutraEntidade) return;
            if (!_active) return;
            // Flips between the two prices every 3 seconds and redraws both lines.
            prodPreco2 = !prodPreco2;
            ProdutoRefresh();
        }
        private void _timerProdScroll_Tick(object sender, EventArgs e) {
            if (_prod == null) return;
            if (!_active) return;
            // A description that already fits in snl is never scrolled.
            if (sn.Length <= snl) return;
            _timerProdScroll.Interval = 500;
            indexProdScroll++;
            if (snl + indexProdScroll == sn.Length) {
                _timerProdScroll.Interval = 2000;
            }
            if (snl + indexProdScroll > sn.Length) {
                indexProdScroll = 0;
                _timerProdScroll.Interval = 3000;
            }
            ProdutoRefresh();
        }
        /// <summary>
        /// Short descriptions are padded to snl. Long ones get snl minus the length of their last
        /// word in trailing spaces, so the end of the text scrolls fully into view followed by
        /// blanks. For example, with DisplayLength 20, "2 " and " 1,50" leave snl 13. "AGUA MINERAL
        /// GRANDE" (19 characters) has a 6-character last word, so 7 spaces make 26 characters, and
        /// scrolling pauses at index 13.
        /// </summary>
        private void ProdutoRefresh() {
            String l1 = "";
            if (_prod != null) {
                sq = _prod.Quant.ToString() + " ";
                String sp = " " + ProdutPreco;
                sn = _prod.Descricao;
                snl = _Parent.DisplayLength - sq.Length - sp.Length;
                int n = sn.LastIndexOf(' ');
                // n is the length of the last word, or 0 when the description has no space.
                if (n < 0) n = 0; else n = sn.Length - n - 1;
                while (sn.Length < snl) sn = sn + " ";
                if (snl < sn.Length) {
                    for (int i = 0; i < (snl - n); i++) sn = sn + " ";
                }
                // Index 0 is treated as 1 so that after a reset the window starts at character 0.
                if (indexProdScroll == 0) indexProdScroll = 1;
                sn1 = sn.Substring(indexProdScroll - 1, snl);
                l1 = sq + sn1 + sp;
            }
            // Line two is written even when there is no product.
            _Parent.Cls(l1, ProdutoGetTotal());
        }
        internal void SetActive(bool value) {
            _active = value;
        }
        ~DisplayMessage() {
            Delete();
        }
    }
}
