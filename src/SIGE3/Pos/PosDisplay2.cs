/*
 * Drives a customer-facing two-line display at the point of sale. It turns session events (opening
 * and closing a sale, balance checks, top-ups, PIN prompts, meal results) into text pairs queued
 * on a DisplayMessages object. Whether a display exists is read once in the constructor; when it
 * does not, every public method returns at once, and the timer and the message list are never
 * created. Text is fitted to the display width by strC, strR and strLR before it is queued, and
 * WL1 and WL2 write directly to the Displays peripheral. A five-second restart timer is enabled
 * after cancel or top-up messages and disabled by the next event or by its own tick.
 */
using QuabeLor.Sige3.Produtos;
using QuabeLor.Applications.Hard;
using QuabeLor.Strings;
using System.Threading;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.SIGAUtilizadores;

namespace QuabeLor.Sige3.Pos
{
    public class PosDisplay2
    {
        #region Variaveis

        /// <summary>
        /// Set once at construction from Existe(). It guards every method, so the lazily created
        /// fields below may stay null while it is false.
        /// </summary>
        private bool _active = false;
        private Displays _Periferico;
        private System.Timers.Timer restart;
        private DisplayMessages _list;
        #endregion

        #region Constructor
        public PosDisplay2(Displays Periferico)
        {
            _Periferico = Periferico;
            _active = _Periferico.Existe();
            if (!Active) return;
            // The timer switches itself off on its first tick, so Enabled works as a five-second
            // flag that TimersStop can clear sooner.
            restart = new System.Timers.Timer(5000);
            restart.Elapsed += new System.Timers.ElapsedEventHandler(restart_Elapsed);
            restart.Enabled = false;
        }

        private bool Active { get { return _active; } }


        /// <summary>
        /// Creates the message list on first use. While inactive it returns null, which is why each
        /// caller checks Active first.
        /// </summary>
        private DisplayMessages msgs
        {
            get
            {
                InitDisplayMessages();
                return _list;
            }
        }

        void restart_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            restart.Enabled = false;
        }


        void InitDisplayMessages()
        {
            if (!Active) return;
            if (_list != null) return;
            _list = new DisplayMessages(this);
        }

        #endregion

        #region Methods

        public void Open()
        {
            if (!Active) return;
            // Clears the screen before the message cycle starts, so no earlier text remains.
            Cls();
            msgs.ToogleStart();
        }

        public void Close()
        {
            if (!Active) return;
            msgs.ToogleStop();
        }
        public void TimersStop()
        {
            if (!Active) return;
            restart.Enabled = false;
        }

        public void SessionOpen(UtilizadorConta conta)
        {
            if (!Active) return;
            TimersStop();
            string s2 = "";
            if (conta != null)
            {
                // The second line shows the account type, or the account balance when the POS
                // parameter MostraSaldoDisplay is on. With no account it stays empty.
                if (!QuabeLor.Business.MioApplication.SIGE.POS.Params.MostraSaldoDisplay) s2 = strC(MioResources.Conta + " " + conta.TipoAsStr);
                else s2 = strC(MioResources.Conta + " " + conta.SaldoAsStr);
            }
            msgs.AddSession(strC(SessionGetName(conta)), s2);
        }

        public void SessionClose(Documento doc)
        {
            if (!Active) return;
            TimersStop();
            string l1 = strLR(MioResources.Total + ":", doc.Totais.Total1ComIvaAsStr);
            string l2 = "";
            // The second total is shown only when it is positive. Otherwise the grand total moves
            // to line two and line one gets the centred document description, so a sale with no
            // subsidised part shows the description above the total.
            if (doc.Totais.Total2ComIva > 0) l2 = strLR(MioResources.TotalSub_, MioConv.ToStr(doc.Totais.Total2ComIva));
            if (l2.Length == 0)
            {
                l2 = l1;
                l1 = strC(doc.Descricao);
            }

            msgs.AddSession(l1, l2, 5);
            // After the totals, a toggle message is queued with an empty first line and the
            // next-customer text, both with a timeout of 5.
            msgs.AddMessage(strC(""), strC(MioResources.ClienteSeguinte), 5, DisplayMessages.Tipos.Toogle);
        }

        string SessionGetName(UtilizadorConta conta)
        {
            if (!Active) return "";
            TimersStop();
            if (conta == null) return "";
            if (conta.Utilizador == null) return "";
            return conta.Utilizador.Nome;
        }

        public void SessionCancel()
        {
            if (!Active) return;
            TimersStop();
            msgs.AddSession(strC(""), strC(MioResources.OpTerminada), 5);
            restart.Enabled = true;
        }

        public void ConsultarSaldo(Utilizador ut, UtilizadorConta conta, string pontos = "")
        {
            if (!Active) return;
            TimersStop();
            if (ut == null) return;
            // Accounts of type Subsidio, BSI or Refeicoes show two lines: the normal account
            // balance and this account's balance. Any other type shows only the normal balance,
            // with the points text appended after a space when it is given.
            if (!(conta.Tipo != ContaTipos.Subsidio && conta.Tipo != ContaTipos.BSI) || conta.Tipo == ContaTipos.Refeicoes)
            { 
                
                if (MostraSaldoSIGA(ut))
                {
                    // With SIGA shown, line one puts the normal balance and the stored SIGA
                    // balance side by side, and line two right-aligns this account's balance.
                    msgs.AddMessage(strLR(MioResources.Saldo + " | SIGA:", ut.GetConta(ContaTipos.Normal).SaldoAsStr + " | " + SIGAUtilizador.SaldoGuardado(ut).ToString()), strR(MioResources.SaldoSub_ + ": " + conta.SaldoAsStr), 5);

                }
                else
                {
                    msgs.AddMessage(strLR(MioResources.Saldo + ":", ut.GetConta(ContaTipos.Normal).SaldoAsStr), strLR(MioResources.SaldoSub_, conta.SaldoAsStr), 5);
                }

            }
            else
            {
                if (!string.IsNullOrEmpty(pontos)) pontos = " " + pontos;

                if (MostraSaldoSIGA(ut))
                {
                    msgs.AddMessage(MioResources.Saldo + ":", strR(ut.GetConta(ContaTipos.Normal).SaldoAsStr + pontos) + " | SIGA: " + SIGAUtilizador.SaldoGuardado(ut).ToString(), 5);
                }
                else 
                {
                    msgs.AddMessage(MioResources.Saldo + ":", strR(ut.GetConta(ContaTipos.Normal).SaldoAsStr + pontos), 5);
                }
            }

          
        }

        private bool MostraSaldoSIGA(Utilizador utilizador)
        {
            // True only when the SIGA integration is on and the user has a SIGA record with a
            // wallet.
            return QuabeLor.Business.MioApplication.SIGE.Params.Integracoes.IntegracaoSIGAActiva && utilizador != null && utilizador.SIGA != null && utilizador.SIGA.TemWallet;
        }

        public void Carregamento()
        {
            if (!Active) return;
            TimersStop();
            // Timeout 0 here, unlike the 5 used for the cancel and done messages that follow.
            msgs.AddMessage(MioResources.Carregamento, "", 0);
        }

        public void CarregamentoCancel()
        {
            if (!Active) return;
            TimersStop();
            msgs.AddMessage(MioResources.Carregamento, MioResources.Cancelado, 5);
            restart.Enabled = true;
        }

        public void CarregamentoDone(decimal value)
        {
            if (!Active) return;
            TimersStop();
            msgs.AddMessage(MioResources.Carregamento, strLR(MioResources.Total + ":", MioConv.ToStr(value)), 5);
            restart.Enabled = true;
        }

        public void AddProduct(PosSessionProdutc prod, PosSession session, UtilizadorConta conta)
        {
            if (!Active) return;
            // A null product clears the product line instead of queuing one.
            if (prod == null) msgs.ClearProduct();
            else msgs.AddProduct(prod, session, conta);
        }

        #endregion

        public void EntradaManual()
        {
            if (!Active) return;
            msgs.AddMessage(MioResources.IndiqueNumero, MioResources.DeCartao);
        }

        public void EntradaManualClear()
        {
            if (!Active) return;
            msgs.ClearMessage();
        }

        public void ChooseAccount(Utilizador ut)
        {
            if (!Active) return;
            msgs.AddMessage(ut.Nome, MioResources.EscolhaConta);
        }
        public void ChooseAccountClose()
        {
            if (!Active) return;
            msgs.ClearMessage();
        }


        #region Display

        public void Cls()
        {
            if (!Active) return;
            if (_Periferico != null) _Periferico.ClearScreen();
        }

        public void Cls(string s)
        {
            if (!Active) return;
            WL1(s);
            // Writes line one, pauses 100 ms, then writes line two, blocking the calling thread
            // during the pause.
            Thread.Sleep(100);
            WL2("");
        }

        public void Cls(string s1, string s2)
        {
            if (!Active) return;
            WL1(s1);
            Thread.Sleep(100);
            WL2(s2);
        }

        public void WL1(string s)
        {
            if (!Active) return;
            if (_Periferico != null) _Periferico.WriteLine1(s);
        }
        public void WL2(string s)
        {
            if (!Active) return;
            if (_Periferico != null) _Periferico.WriteLine2(s);
        }

        public int DisplayLength
        {
            get
            {
                // Without a peripheral the width defaults to 20 characters.
                if (_Periferico == null) return 20;
                return _Periferico.TamanhoDisplay();
            }
        }
        public int displayLength = 20;




        public string strC(string s)
        {
            if (!Active) return "";

            // Worked example with width 20 and "ABCD": left padding is (20 - 4) / 2 = 8 spaces,
            // the blank string is appended, and the cut to 20 leaves 8 spaces, ABCD and 8 spaces.
            // Text longer than the width is cut to the width first.
            if (s.Length > DisplayLength) s = s.Substring(0, DisplayLength);
            string s1 = "                                                                        ";
            s = s1.Substring(0, (DisplayLength - s.Length) / 2) + s + s1;
            if (s.Length > DisplayLength) s = s.Substring(0, DisplayLength);
            return s;
        }


        public string strR(string s)
        {
            if (!Active) return "";

            if (s.Length > DisplayLength) s = s.Substring(0, DisplayLength);
            string s1 = "                                                                        ";
            // Left-pads to the width, so "12,50" at width 20 gets 15 spaces in front.
            s = s1.Substring(0, DisplayLength - s.Length) + s;
            if (s.Length > DisplayLength) s = s.Substring(0, DisplayLength);
            return s;
        }


        public string strLR(string l, string r)
        {
            if (!Active) return "";
            string s = "                                                                                     ";
            if (r.Length > DisplayLength) r = r.Substring(0, DisplayLength);
            // The right text is kept whole up to the width and the left text is cut to the room
            // that remains. For example, "Total:" and "12,50" at width 20 are joined by 20 - 6 - 5
            // = 9 spaces.
            if (l.Length + r.Length > DisplayLength) l = l.Substring(0, DisplayLength - r.Length);
            s = l + s.Substring(0, DisplayLength - l.Length - r.Length) + r;
            return s;
        }


        #endregion


        public void RefeicaoResult(Utilizador ut, string result)
        {
            if (!Active) return;
            // Meal results use a timeout of 20 and pass true as the extra flag, as VendaRefeitorio
            // does.
            msgs.AddMessage(ut.Nome, result, 20, true);
        }

        public void VendaRefeitorio(string p1, string p2, int timeout)
		{
			if (!Active) return;
			msgs.AddMessage(p1, p2, timeout, true);
		}


        public void SetInsiraPin(string p, int timeout = 0)
        {
            if (!Active) return;
            msgs.AddMessage(p, MioResources.InsiraPIN, timeout);
        }
        public void SetErroPin(string p, int timeout = 0)
        {
            if (!Active) return;
            msgs.AddMessage(p, MioResources.ErroPIN, timeout);
        }
    }

}
