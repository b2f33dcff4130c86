/*
 * Tracks one cash-loading session for a user: its state, its linked user, document and station,
 * and the money events recorded against it. Totals come from stored events, or, when the
 * application runs offline, from lines read back through LerCarregamento. Carrega replays such
 * lines inside a transaction and inserts each event. For each account group it calls
 * EmitirDocumentoOffline, which issues the top-up document, adds a negative event for its total
 * and closes the session. EmitirDoc does the same for an online session, using Diferenca as the
 * amount.
 */
using System;
using System.Linq;
using QuabeLor.Types.Enums2;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using System.IO;
using System.Windows.Forms;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Forms;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Hardware.Money
{
	public class MoneySession : tblMoneySession
	{
		/// <summary>
		/// Cached station, looked up from the PC column on first read of Posto.
		/// </summary>
		private QuabeLor.Business.Config.RedeSIGE.Postos.Posto _posto;
		public enum Errors
		{
			none = 0
		}

		/// <summary>
		/// Account for the session, held only in this object's field and set by Create.
		/// </summary>
		private long _ContaID = 0;
		public Errors Error;
		private Utilizador _ut;
		private Documento _doc;
		private MoneySessionEventList _eventos;

		public MoneySession(Sige3Database db) : base(db)
		{
			deleted = 0;
			UPD = MioTime.Now;
			USR = 0;
			PC = 0;
		}

		/// <summary>
		/// Maps the stored int column to States, where Open, Closing and Closed are 0, 1 and 2.
		/// </summary>
		public States State
		{
			get { return (States)base.State; }
			set { base.State = (int)value; }
		}

		public int StateAsInt
		{
			get { return base.State; }
			set { base.State = value; }
		}

		public Business.Config.RedeSIGE.Postos.Posto Posto
		{
			get
			{
				// Uses the application-wide database rather than this entity's Database, keyed by
				// the PC column.
				if (_posto == null) _posto = Business.Config.RedeSIGE.Postos.Posto.GetByID(Sige3.Business.Sige3AppBase.Database, PC);
				return _posto;
			}
		}

		public string PostoNome
		{
			get
			{
				if (Posto == null) return "";
				else return Posto.Nome;
			}
		}

		public Utilizador Utilizador
		{
			get
			{
				if (_ut != null) return _ut;
				_ut = Utilizador.GetByID(Database, refUtilizador);
				return _ut;
			}
			set
			{
				if (value == null)
					refUtilizador = 0;
				else
					refUtilizador = value.ID;
			}
		}

		public override long refUtilizador
		{
			get { return base.refUtilizador; }
			// Changing the user ID drops the cached user so the next read fetches the new one.
			set { base.refUtilizador = value; _ut = null;}
		}

		public Documento Documento
		{
			get 
			{
				if (_doc == null) _doc = Documento.GetByID(Database, refDocumento);
				return _doc;
			}
			set 
			{
				if (value == null)
					refDocumento = 0;
				else
					refDocumento = value.DocumentoID;
			}
		}

		public override long refDocumento
		{
			get { return base.refDocumento; }
			set { base.refDocumento = value; _doc = null; }
		}

		public string DocumentoNome
		{
			get
			{
				if (Documento == null) return "";
				else return Documento.Descricao;
			}
		}

		public MoneySessionEventList Eventos
		{
			get
			{
				// Loaded once per object. After adding events, call RefreshEventos so the next
				// read reloads them.
				if (_eventos == null) _eventos = MoneySessionEventList.SelectBySession(Database, this);
				return _eventos;
			}
		}

		/// <summary>
		/// Net total of the session. Top-up events add to it and the negative event written when a
		/// document is issued subtracts, so +10 and +5 followed by a -15 document event gives 0.
		/// </summary>
		public decimal Diferenca
		{
			get { return GetTotal(); }
		}

		public MoneySession Clone()
		{
			return (MoneySession)MemberwiseClone();
		}

		public bool Equals(MoneySession obj)
		{
			if (obj == null) return false;
			return obj.ID == ID;
		}

		public new void Refresh()
		{
			// Re-reads this row by its own ID.
			Select(ID);
		}

		public void RefreshEventos()
		{
			// Only clears the cache; the reload happens on the next Eventos read.
			_eventos = null;
		}

        /// <summary>
        /// Sums only positive amounts, so document events, which are written as negative values,
        /// are left out. The source is chosen by FuncionaOffline.
        /// </summary>
        public decimal GetTotalsemTroco()
        {
            if (Sige3.Business.Sige3AppBase.FuncionaOffline)
                return GetTotalOfflinesemTroco();
            else
                return GetTotalOnlinesemTroco();
        }

        private decimal GetTotalOnlinesemTroco()
        {
            decimal total = 0;
            foreach (MoneySessionEvent evento in Eventos)
                if (evento.Valor > 0)
                    total += evento.Valor;
            return total;
        }

        private decimal GetTotalOfflinesemTroco()
        {
            decimal total = 0;

            // Each line is pipe-separated. Six-column lines are events, with the session ID in
            // column 1 and the amount in column 5.
            string[] linhas = Sige3.Business.Sige3AppBase.LerCarregamento();

            if (linhas == null)
                return 0;

            for (int i = 0; i < linhas.Length; i++)
            {
                string[] colunas = linhas[i].Split('|');
                if (colunas.Length == 6)
                {
                    long sessionid = 0;
                    long.TryParse(colunas[1], out sessionid);
                    decimal valor = 0;
                    decimal.TryParse(colunas[5], out valor);

                    // Lines of other sessions and non-positive amounts are not added; they are
                    // logged through DebugMovimentos.
                    if (sessionid == ID && valor > 0)
                        total += valor;
                    else
                        Sige3.Business.Sige3AppBase.DebugMovimentos("Erro no carregamento da linha: " + linhas[i]);
                }
                else
                total = 0;                                           
            }                           
                
            return total;

        }

		public decimal GetTotal()
		{
            if (Sige3.Business.Sige3AppBase.FuncionaOffline)
                return GetTotalOffline();
            else
                return GetTotalOnline();          
		}

        private decimal GetTotalOnline()
        {
            decimal total = 0;
            // Positive and negative values both count, so +20 followed by -20 gives 0.
            foreach (MoneySessionEvent evento in Eventos)
                if (evento.Valor != 0)
                    total += evento.Valor;
            return total;
        }

        private decimal GetTotalOffline()
        {
            decimal total = 0;

            string[] linhas = Sige3.Business.Sige3AppBase.LerCarregamento();

            if (linhas == null)
                return 0;

            for (int i = 0; i < linhas.Length; i++)
            {
                string[] colunas = linhas[i].Split('|');
                if (colunas.Length == 6)
                {
                    long sessionid = 0;
                    long.TryParse(colunas[1], out sessionid);
                    decimal valor = 0;
                    decimal.TryParse(colunas[5], out valor);

                    // Unlike the positive-only variant, negative lines of this session are
                    // included in the sum.
                    if (sessionid == ID && valor != 0) 
                        total += valor;
                    else
                        Sige3.Business.Sige3AppBase.DebugMovimentos("Erro no carregamento da linha: " + linhas[i]);
                }
                else
                    total = 0;
            }

            return total;

        }

        public override string ErrorMsg()
		{
			return ErrorMsg(Error);
		}

		/// <summary>
		/// Errors has only none, so this returns an empty string for every value.
		/// </summary>
		public string ErrorMsg(Errors error)
		{
			switch (error)
			{
			}
			return "";
		}

		public override bool NoError
		{
			get { return Error == Errors.none; }
		}

		/// <summary>
		/// No validation is done, so saving and deleting are always allowed.
		/// </summary>
		public override bool CanUpdate()
		{
			Error = Errors.none;
            return NoError;
		}

		public override bool CanDelete()
		{
			Error = Errors.none;
			return NoError;
		}
	
		/// <summary>
		/// Returns null when no row with that ID can be selected.
		/// </summary>
		private static MoneySession GetByID(Sige3Database db, long ID)
		{
			MoneySession moneysession = new MoneySession(db);
			if (!moneysession.Select(ID))
				return null;
			return moneysession;
		}

        private static MoneySession GetByID(long ID)
        {
            return GetByID(Sige3.Business.Sige3AppBase.Database, ID);
        }

        /// <summary>
        /// Events are not inserted here. They are handed to GuardarCarregamentos with only the
        /// session ID and description set.
        /// </summary>
        public static void AddEvent(long ID, string descricao)
		{
			MoneySessionEvent evento = new MoneySessionEvent(Sige3AppBase.Database);
			evento.refMoneySession = ID;
			evento.Descricao = descricao;

			Sige3AppBase.GuardarCarregamentos(evento);
		}

		public static void AddEvent(long ID, string descricao, decimal value)
		{
			MoneySessionEvent evento = new MoneySessionEvent(Sige3AppBase.Database);
			evento.refMoneySession = ID;
			evento.Descricao = descricao;
			evento.Valor = value;

			Sige3AppBase.GuardarCarregamentos(evento);
		}

		/// <summary>
		/// Records the amount both as value and as coins; AddNoteEvent does the same for notes.
		/// When Carrega replays a line with notes or coins above zero, it selects a cash payment.
		/// </summary>
		public static void AddCoinEvent(long ID, string descricao, decimal value)
		{
			MoneySessionEvent evento = new MoneySessionEvent(Sige3AppBase.Database);
			evento.refMoneySession = ID;
			evento.Descricao = descricao;
			evento.Valor = value;
			evento.Moedas = value;
			
            Sige3AppBase.GuardarCarregamentos(evento);
		}

		public static void AddNoteEvent(long ID, string descricao, decimal value)
		{
			MoneySessionEvent evento = new MoneySessionEvent(Sige3AppBase.Database);
			evento.refMoneySession = ID;
			evento.Descricao = descricao;
			evento.Valor = value;
            evento.Notas = value;

			Sige3AppBase.GuardarCarregamentos(evento);            
            
		}

		public static MoneySession Create(Utilizador utilizador, UtilizadorConta conta)
		{
            // Pending loads must be processed first. If that fails, no session is created and null
            // is returned.
            if (!Sige3AppBase.ProcessarCarregamentos().IsOk)
                return null;

			MoneySession sess = new MoneySession(Sige3AppBase.Database);
            
            sess.Utilizador = utilizador;
            sess.State = MoneySession.States.Open;
            
            // An explicit account wins; without one, the user's own account is used. With neither,
            // ContaID stays 0, which later makes document issuing close the session as having no
            // account.
            if (conta == null && utilizador != null && utilizador.Conta!=null)
                sess.ContaID = utilizador.Conta.ID;
            else 
                if (conta != null)
                    sess.ContaID = conta.ID;
            
            sess.Insert();

			Sige3AppBase.GuardarCarregamentos(sess);
			return sess;
		}

		public override IDBEntityListBase GetListInstance()
		{
			return new MoneySessionList(Database);
		}

		public override string DisplayName
		{
			get { return ""; }
		}
		public enum States
		{
			Open,
			Closing,
			Closed
		}

        /// <summary>
        /// Replays loading lines. A five-column line opens an account group, with the account ID in
        /// column 2. Six-column lines are events, holding session ID, description, coins, notes and
        /// value in columns 1 to 5. Each header issues the previous group, so H(42), E(7,+10),
        /// E(7,+5), H(43), E(8,+20) issues 15 for account 42 at the second header and 20 for
        /// account 43 at the end.
        /// </summary>
        internal static ActionResult<Documento> Carrega(string[] p)
        {
            // Holds lockcarregamentos for the whole replay. The inner lock on the same object
            // re-enters, since a thread that owns a Monitor lock can take it again.
            lock (Sige3AppBase.lockcarregamentos)
            {
                // When this call started the transaction, a failure rolls back every group written
                // so far.
                Sige3AppBase.Database.StartTransactionIfStartedByMe();

                try
                {
                    ActionResult<Documento> doc = null; 
                    long ContaID = 0;
                    decimal total = 0;
                    bool dinheiro = false;
                    MoneySession session = null;

                    for (int i = 0; i < p.Length; i++)
                    {
                        string[] colunas = p[i].Split('|');
                        if (colunas.Length == 5)
                        {
                            // The previous group is issued only if it had both an account and a
                            // session; otherwise its partial state is overwritten by the new
                            // header.
                            if (ContaID > 0 && session != null)
                            {
                                //processa
                                doc = EmitirDocumentoOffline(ContaID, dinheiro, total, session);

                                // A failed issue aborts the whole replay and returns a failed
                                // result.
                                if (doc == null)
                                {
                                    Sige3AppBase.Database.RollbackIfStartedByMe();                                    
                                    Sige3AppBase.DebugMovimentos("Erro a efectuar carregamento anterior na linha: " + p[i]);
                                    return ActionResult.New<Documento>(null, "Erro a processar carregamento", false);                                

                                }
                                // Resets the accumulators so the next group starts from nothing.
                                dinheiro = false;
                                ContaID = 0;
                                session = null;
                                total = 0;
                            }

                            // A non-numeric account column leaves ContaID at 0.
                            long.TryParse(colunas[2], out ContaID);
                        }
                        else
                        {
                            if (colunas.Length == 6)
                            {
                                long sessionID = 0;
                                long.TryParse(colunas[1], out sessionID);
                                decimal valor = 0;
                                decimal.TryParse(colunas[5], out valor);
                                decimal notas = 0;
                                decimal.TryParse(colunas[4], out notas);
                                decimal moedas = 0;
                                decimal.TryParse(colunas[3], out moedas);

                                // The session is looked up once per group, from its first event
                                // line. Later lines keep that session, but each event still stores
                                // its own line's session ID.
                                if (session == null)
                                {
                                    session = GetByID(sessionID);
                                }

                                if (session != null)
                                {

                                    // A line for a session that is not open clears the group's
                                    // account, session and total. If its value is non-zero, the
                                    // line is appended to carregalinhaerro.log beside the
                                    // executable.
                                    if (session.State != States.Open)
                                    {
                                        ContaID = 0;
                                        session = null;
                                        total = 0;

                                        if (valor != 0)
                                        {
                                            lock (Sige3AppBase.lockcarregamentos)
                                            {
                                                System.IO.File.AppendAllText(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "carregalinhaerro.log"), p[i] + "\r\n");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        MoneySessionEvent evento = new MoneySessionEvent(Sige3AppBase.Database);
                                        evento.refMoneySession = sessionID;
                                        evento.Descricao = colunas[2];
                                        evento.Valor = valor;
                                        evento.Notas = notas;
                                        evento.Moedas = moedas;
                                        // Any notes or coins in the group switch its payment to
                                        // cash.
                                        if (notas > 0 || moedas > 0)
                                            dinheiro = true;
                                        evento.Insert();
                                        total += valor;
                                    }
                                }
                                else
                                {
                                    Sige3AppBase.DebugMovimentos("Erro no carregamento da linha sessão a null: " + sessionID.ToString() + " -> " + p[i]);
                                }
                            }
                        }

                    }

                    // With no session to issue, the call commits and returns a successful result
                    // that carries no document.
                    if (session == null)
                    {
                        Sige3AppBase.Database.CommitIfStartedByMe();
                        return ActionResult.New<Documento>(null, "Erro sem carregamento a  processar", true);
                    }

                    //Processa o último carregamento
                    doc = EmitirDocumentoOffline(ContaID, dinheiro, total, session);

                    // The last group has no following header, so it is issued after the loop. A
                    // null result rolls back everything replayed.
                    if (doc == null)
                    {                       
                        Sige3AppBase.Database.RollbackIfStartedByMe();
                        Sige3AppBase.DebugMovimentos("Erro a processar carregamento conta: " + ContaID.ToString());
                        return ActionResult.New<Documento>(null, "Erro a processar carregamento", false);
                    }               

                    total = 0;
                    ContaID = 0;

                    Sige3AppBase.Database.CommitIfStartedByMe();
                    
                    return doc;
                }
                catch (Exception ex)
                {
                    // Any exception rolls back, is logged, and yields a failed result.
                    Sige3AppBase.Database.RollbackIfStartedByMe();
                    Sige3AppBase.DebugMovimentos("Erro a processar carregamento: " + ex.ToString());
                    return ActionResult.New<Documento>(null, "Erro a processar carregamento", false);
                }
            }
        }

        /// <summary>
        /// Issues the top-up document for one group. A zero total or a zero account only closes the
        /// session and returns a successful result without a document. An unknown account or a
        /// failed document returns null, which Carrega treats as failure.
        /// </summary>
        private static ActionResult<Documento> EmitirDocumentoOffline(long contaid, bool dinheiro, decimal total, MoneySession session)
        {
            if (total == 0)
            {
                session.State = States.Closed;
                session.Update();
                return ActionResult.New<Documento>(null, "Carregamento cancelado", true);
                               
            }

            if (contaid == 0)
            {
                session.State = States.Closed;
                session.Update();
                return ActionResult.New<Documento>(null, "Não existe conta de utilizador", true);
            }
          
            UtilizadorConta uc = UtilizadorConta.GetByID(contaid);           

            ActionResult<Documento> doc = null;

            if (uc != null)
            {                
                DocumentoPagamentoList l = null;
                if (l == null)  //monta lista
                {
                    // The default plan is the cash register's. With a TPA mode, the first terminal
                    // registered for this station supplies the plan instead.
                    var caixa = MioApplication.SIGE.Params.Caixa;
                    l = new DocumentoPagamentoList(Sige3AppBase.Database);
                    
                    Business.Planos.Plano plano = caixa;                        
                        
                    ModoPagamento modo;
                                       
                    // Uses cash mode when any notes or coins were seen. Otherwise it uses the
                    // default TPA mode, or the default other mode when no TPA mode exists.
                    if (dinheiro)
                        modo = ModoPagamento.getDefaultNumerario();                    
                    else
                    {
                        modo = ModoPagamento.getDefaultTPA();

                         if (modo==null)                        
                            modo = ModoPagamento.getDefaultOutros();
                        else
                        {
                            Business.Hardware.TerminaisTPA.TerminalTPAList lsttpa=new Business.Hardware.TerminaisTPA.TerminalTPAList(Sige3AppBase.Database);
                            lsttpa.SelectByPosto(MioApplication.PostoID);
                            if (lsttpa.Count>0)
                                plano=lsttpa[0].Plano;
                        }
                    }

                    DocumentoPagamento pagamento = SetModoPagamento(total, modo, plano);
                    l.Add(pagamento);                                                      
                }

                doc = uc.Carregamento(false,total, l);              
            }

            if (doc == null || doc.Value == null)            
            {               
                return null;
            }

            MoneySessionEvent evento = new MoneySessionEvent(Sige3AppBase.Database);
            evento.refMoneySession = session.ID;
            // For an invoice-receipt, the event uses the first receipt's document. The amount is
            // negated so the session's net total drops by the document total.
            if (doc.Value.IsFacturaRecibo)
            {
                //cria evento na sessão
                Documento documento = doc.Value.ReciboDocumentos.FirstOrDefault().Documento;
                evento.Descricao = documento.Descricao;
                evento.Valor = -documento.Totais.TotalComIva;
            }
            else
            {
                Documento documento = doc.Value ;
                evento.Descricao = documento.Descricao;
                evento.Valor = -documento.Totais.TotalComIva;
            }
            
            evento.Insert();

            // Closing the session and linking the document mark the group as done.
            session.State = States.Closed;
            session.Documento = doc.Value;
            session.Update();

            return doc;
        }

        /// <summary>
        /// Builds one payment for the full amount: delivered and maximum both equal valor, with no
        /// change. The plan is the cash register's unless the mode is debit or Multibanco, in which
        /// case the given plan is used.
        /// </summary>
        private static DocumentoPagamento SetModoPagamento(decimal valor, ModoPagamento modo, Business.Planos.Plano plano)
        {
            DocumentoPagamento dp = new DocumentoPagamento(Sige3AppBase.Database);
            dp.DataPagamento = Sige3AppBase.Now;
            dp.ValorEntregue = valor;
            dp.Maximo = valor;
            dp.Troco = 0;            
            dp.refModoPagamento = modo.ID;
            dp.refPlano= MioApplication.SIGE.Params.Caixa.PlanoID;
            
            if (modo != null && (modo.TipoEnum == Types.Enums.ModoPagamentoTipos.Debito || modo.TipoEnum == Types.Enums.ModoPagamentoTipos.MultiBanco))            
                dp.refPlano = plano.PlanoID;
       
            return dp;
        }

        public long ContaID
        {
            get { return _ContaID; }
            set{ _ContaID = value;}
        }




        #region "ITX"

        public string UtilizadorNome
        {
            get
            {
                if (Utilizador == null) return "";
                else return Utilizador.Nome;
            }
        }

        /// <summary>
        /// Online counterpart of EmitirDocumentoOffline, issuing for Diferenca with the given
        /// payments, station, register plan and date. A zero net total or a missing account closes
        /// the session and returns success without a document.
        /// </summary>
        public ActionResult<Documento> EmitirDoc(UtilizadorConta uc, DocumentoPagamentoList l, Posto posto, Business.Planos.Plano caixa, DateTime data)
        {
            ActionResult<Documento> doc = null;
            if (Diferenca == 0)
            {
                State = States.Closed;
                Update();
                return ActionResult.New<Documento>(null, "Carregamento cancelado", true);

            }

            if (uc == null)
            {
                State = States.Closed;
                Update();
                return ActionResult.New<Documento>(null, "Não existe conta de utilizador", true);
            }           

            doc = uc.Carregamento(true, Diferenca, data, l, "", posto, caixa);                     

            if (!doc.IsOk)
                MsgBox.ShowError(doc.Message);
            
            // When no document comes back, null is returned and the session stays in its current
            // state.
            if (doc==null || doc.Value == null)
            {                                      
                return null;
            }

            MoneySessionEvent evento = new MoneySessionEvent(Sige3AppBase.Database);
            evento.refMoneySession = ID;
            // A negative event for the document total is added, so after this Diferenca nets the
            // session's amounts against the document.
            if (doc.Value.IsFacturaRecibo)
            {
                //cria evento na sessão
                Documento documento = doc.Value.ReciboDocumentos.FirstOrDefault().Documento;
                evento.Descricao = documento.Descricao;
                evento.Valor = -documento.Totais.TotalComIva;
            }
            else
            {
                Documento documento = doc.Value;
                evento.Descricao = documento.Descricao;
                evento.Valor = -documento.Totais.TotalComIva;
            }

            evento.Insert();

            State = States.Closed;
            Documento = doc.Value;            
            Update();

            return doc;
        }


        #endregion
    }
}
