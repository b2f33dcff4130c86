using System;
using System.Data;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Biometria
{
    // BTerminalTransfer of Terminal --------------------------------------------------------------
    public class BTerminalTransfer : Data.Sige3.BioTerminalTransfer
    {
        /// <summary>
        /// Caches for the pointer properties below. Each is filled by the first lookup that returns
        /// an object and then reused, and Clone copies share the same cached objects.
        /// </summary>
        private BPerfilFeriado _PerfilFeriado;
        private BSchedule _PerfilHorario;
        private BSchedule _PerfilAcesso;
        private Utilizador _Utilizador;
        private BTerminal terminal;
        private BPerfilAcesso _GrupoAcessos;

        // Error -------------------------------------------------------
        public enum Errors
        {
            none = 0,
            NomeNull = 1,
            PortoNull = 2,
        }
        /// <summary>
        /// Validation result read by NoError and ErrorMsg; CanUpdate and CanDelete reset it to none
        /// before answering.
        /// </summary>
        public Errors Error;

        public string UPDAsStr { get { return UPD.ToString(); } }

        // constructor -------------------------------------------------
        public BTerminalTransfer(Data.Sige3.Sige3Database db)
            : base(db)
        {
            // Defaults for a fresh row: not deleted, stamped now with user and PC 0, and both di
            // and df set to now. The helpers below overwrite only the bound they use.
            base.deleted = QuabeLor.Data.Deleteds.NotDeleted;
            base.UPD = Types.MioTime.Now;
            base.USR = 0;
            base.PC = 0;
            this.di = Types.MioTime.Now;
            this.df = Types.MioTime.Now;
        }
        // Return a nice string of display Name
        public string InfoNome
        {
            get
            {
                // Uses the first reference that resolves, in the order user, holiday profile,
                // schedule number, access group. Each check may hit the database while its cache
                // is empty, so up to four lookups can run.
                if (Utilizador != null)
                    return Utilizador.Nome;
                if (PerfilFeriado != null)
                    return PerfilFeriado.Nome;
                if (PerfilHorario != null)
                    return PerfilHorario.numero.ToString();
                if (GrupoAcessos != null)
                    return GrupoAcessos.Nome;
                return "";
            }
        }

        // Return a nice string
        public string dfAsStr
        {
            get { return QuabeLor.MioConv.DateToStr(this.df, ""); }
        }

        // Return a nice string
        public string diAsStr
        {
            get { return QuabeLor.MioConv.DateToStr(this.di, ""); }
        }

        // Return a nice string
        public string MascaraAsStr
        {
            // Uppercase hexadecimal without padding, e.g. mascara 65541 shows as "10005".
            get { return mascara.ToString("X"); }
        }
        public enums.TransferTipos Tipo
        {
            // Casts the stored int directly, so a value with no TransferTipos member passes
            // through unchanged.
            get { return (enums.TransferTipos)base.Tipo; }
            set { base.Tipo = (int)value; }
        }
        public int TipoAsInt
        {
            get { return base.Tipo; }
            set { base.Tipo = value; }
        }
        public string TipoAsStr
        {
            get { return EnumT.ToString(this.Tipo); }
        }

        public BioTransferStatus Transferido
        {
            // Same raw cast for the transfer status; TransferidoAsInt exposes the stored number
            // itself.
            get { return (BioTransferStatus)base.Transferido; }
            set { base.Transferido = (int)value; }
        }
        public int TransferidoAsInt
        {
            get { return base.Transferido; }
            set { base.Transferido = value; }
        }
        public string TransferidoAsStr
        {
            get { return EnumT.ToString(this.Transferido); }
        }


        /// <summary>
        /// Pointer
        /// </summary>
        public BPerfilFeriado PerfilFeriado
        {
            get
            {
                if (_PerfilFeriado != null)
                    return _PerfilFeriado;
                _PerfilFeriado = BPerfilFeriado.GetByID(QuabeLor.Sige3.Business.Sige3AppBase.Database, this.refFeriado);
                return _PerfilFeriado;
            }
        }
        /// <summary>
        /// Pointer
        /// </summary>
        public BSchedule PerfilHorario
        {
            get
            {
                if (_PerfilHorario != null)
                    return _PerfilHorario;
                _PerfilHorario = BSchedule.GetByID(QuabeLor.Sige3.Business.Sige3AppBase.Database, this.refHorario);
                return _PerfilHorario;
            }
        }
        /// <summary>
        /// Pointer
        /// </summary>
        public BSchedule PerfilAcesso
        {
            get
            {
                if (_PerfilAcesso != null)
                    return _PerfilAcesso;
                // Reads refGrupoAcesso as a schedule ID, while GrupoAcessos below reads the same
                // column as an access-profile ID.
                _PerfilAcesso = BSchedule.GetByID(QuabeLor.Sige3.Business.Sige3AppBase.Database, this.refGrupoAcesso);
                return _PerfilAcesso;
            }
        }

        /// <summary>
        /// Pointer
        /// </summary>
        public Utilizador Utilizador
        {
            get
            {
                if (_Utilizador != null)
                    return _Utilizador;
                // Loaded with GetForcedByID; the result is cached only when non-null.
                _Utilizador = Utilizador.GetForcedByID(this.refutilizador);
                return _Utilizador;
            }
        }
        /// <summary>
        /// Pointer
        /// </summary>
        public BTerminal Terminal
        {
            get
            {
                if (terminal != null)
                    return terminal;
                terminal = BTerminal.GetByID(QuabeLor.Sige3.Business.Sige3AppBase.Database, this.refTerminal);
                return terminal;
            }
        }
        public BPerfilAcesso GrupoAcessos
        {
            get
            {
                if (_GrupoAcessos != null)
                    return _GrupoAcessos;
                _GrupoAcessos = BPerfilAcesso.GetByID(QuabeLor.Sige3.Business.Sige3AppBase.Database, this.refGrupoAcesso);
                return _GrupoAcessos;
            }
        }

        /// <summary>
        /// Shallow copy: the cached pointer objects are shared with the original, not reloaded.
        /// </summary>
        public BTerminalTransfer Clone()
        {
            return (BTerminalTransfer)this.MemberwiseClone();
        }

        /// <summary>
        /// Identity is the ID alone. This is an overload, so object.Equals and GetHashCode keep
        /// their default reference behaviour.
        /// </summary>
        public bool Equals(BTerminalTransfer item)
        {
            if (item == null)
                return false;
            return item.ID == ID;
        }

        private void ClearPointers()
        {
        }

        /// <summary>
        /// Método sobreposto
        /// </summary>
        public bool Select(long ID)
        {
            ClearPointers();
            return base.Select(ID);
        }

        // Error With string -------------------------------------------
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
            }
            return "";
        }

        // IsValid -----------------------------------------------------
        public override bool NoError
        {
            get { return this.Error == Errors.none; }
        }
        public override bool CanUpdate()
        {
            this.Error = Errors.none;

            return this.NoError;
        }
        public override bool CanDelete()
        {
            this.Error = Errors.none;
            return this.NoError;
        }

        /// <summary>
        /// The result of Select is not checked, so the instance is returned even when no row
        /// matched, holding the constructor defaults.
        /// </summary>
        public static BTerminalTransfer GetByID(Data.Sige3.Sige3Database db, long ID)
        {
            var inst = new BTerminalTransfer(db);
            inst.Select(ID);
            return inst;
        }

        // Métodos desta instancia -------------------------------------
        public override Data.IDBEntityListBase GetListInstance()
        {
            return new BTerminalTransferList(Database);
        }

        // returns a nice string for debug
        public override string DisplayName
        {
            get { return ""; }
        }


        /// <summary>
        /// Tipo is left unset; the row's kind is carried by refFeriado, which IsFeriado tests.
        /// </summary>
        public static void InsertFeriado(long terminalid, long feriadoid)
        {
            var t = new BTerminalTransfer(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            t.refFeriado = feriadoid;
            t.refTerminal = terminalid;
            t.data = DateTime.Now;
            t.Insert();
        }


        /// <summary>
        /// Queues sending a user to a terminal, with di one hour ahead. After a successful insert
        /// the user's info row for that terminal is reset to pending.
        /// </summary>
        public static BTerminalTransfer InsertUtilizador(long terminalid, long utilizadorid, enums.TransferTipos tipo = enums.TransferTipos.Normal)
        {
            var t = new BTerminalTransfer(QuabeLor.Sige3.Business.Sige3AppBase.Database);

            // For a terminal with ImportaAutenticacaoTerminal set, only
            // NormalAccessGroupValidadoExport goes through. Any other tipo returns the object
            // without inserting it or touching the info row.
            if ((tipo != enums.TransferTipos.NormalAccessGroupValidadoExport) && BTerminal.GetByID(QuabeLor.Sige3.Business.Sige3AppBase.Database, terminalid).ImportaAutenticacaoTerminal)
                return t;

            t.refutilizador = utilizadorid;
            t.refTerminal = terminalid;
            t.data = DateTime.Now;
            t.di = DateTime.Now.AddMinutes(60);
            t.Tipo = tipo;
            if (t.Insert() > 0)
                RegistarUtilizadorInfoPorEnviar(terminalid, utilizadorid, true);
            return t;
        }

        public static BTerminalTransfer DeletetUtilizador(long terminalid, long utilizadorid, enums.TransferTipos tipo = enums.TransferTipos.ApagarUtilizador)
        {
            var t = new BTerminalTransfer(QuabeLor.Sige3.Business.Sige3AppBase.Database);

            // When no user with this ID exists, the number is stored in IDTerminal instead of
            // refutilizador. The one-hour window is placed in df here, not di.
            var c = Business.Utilizadores.Utilizador.GetByID(utilizadorid);
            if (c != null)
                t.refutilizador = utilizadorid;
            else
                t.IDTerminal = utilizadorid;

            t.refTerminal = terminalid;
            t.data = DateTime.Now;
            t.df = DateTime.Now.AddMinutes(60);
            t.Tipo = tipo;
            if (t.Insert() > 0)
            {
                if (t.refutilizador > 0) // Só guarda referência de info sobre Utilizador, não de Cartão de Utilizador
                    RegistarUtilizadorInfoPorEnviar(terminalid, utilizadorid, false);
            }
            return t;
        }


        /// <summary>
        /// Like InsertFeriado, only the reference (here refGrupoAcesso) marks the kind of row.
        /// </summary>
        public static void InsertGrupoAcesso(long terminalid, long grupoacessoid)
        {
            var t = new BTerminalTransfer(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            t.refGrupoAcesso = grupoacessoid;
            t.refTerminal = terminalid;
            t.data = DateTime.Now;
            t.Insert();
        }

        public static void InsertHorario(long terminalid, long horarioid)
        {
            var t = new BTerminalTransfer(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            t.refHorario = horarioid;
            t.refTerminal = terminalid;
            t.data = DateTime.Now;
            t.Insert();
        }

        /// <summary>
        /// Kind tests each read one column for nonzero. A row from InsertHorario has refHorario
        /// set, so IsHorario is true, while IsTipo depends only on Tipo being above zero.
        /// </summary>
        public bool IsFeriado()
        {
            return refFeriado != 0;
        }

        public bool IsHorario()
        {
            return refHorario != 0;
        }

        public bool IsGrupoAcesso()
        {
            return refGrupoAcesso != 0;
        }


        public bool IsUtilizador()
        {
            return refutilizador != 0;
        }

        public bool IsTipo()
        {
            return TipoAsInt > 0;
        }


        /// <summary>
        /// Adiciona o pedido de reset se não estiver lá
        /// </summary>
        public static bool AddReset(long terminalid)
        {
            var list = new BTerminalTransferList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            // If this query returns any row for the terminal and ResetTerminal, true is returned
            // and nothing is inserted.
            list.SelectRowByNotTerminalTipo(terminalid, (int)enums.TransferTipos.ResetTerminal);
            if (list.Count > 0)
                return true;

            var t = new BTerminalTransfer(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            t.refTerminal = terminalid;
            t.Tipo = enums.TransferTipos.ResetTerminal;
            t.data = Sige3.Business.Sige3AppBase.Now;
            // data comes from the application clock, while df is five minutes after the machine
            // clock.
            t.df = DateTime.Now.AddMinutes(5);
            if (t.Insert() > 0)
                return true;
            return false;
        }

        public static BTerminalTransfer AddPorta(long terminalid, int porta, int abertura)
        {
            // Packs door and opening value into one number as two 4-digit hex fields. If LongToHex
            // pads to that width, porta 1 and abertura 5 give "0001"+"0005", which reads back as
            // 0x00010005 = 65541, putting porta in the upper 16 bits.
            var pstr = Types.MioConvert.LongToHex(porta, 4);
            var astr = Types.MioConvert.LongToHex(abertura, 4);

            long combinado = Types.MioConvert.HexToLong(pstr + astr);

            // Verifica se ja existe algum
            var list = new BTerminalTransferList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            // A row found for this terminal and AbrirPorta is returned as it is, even if its
            // mascara holds another door or opening value.
            list.SelectRowByNotTerminalTipo(terminalid, (int)enums.TransferTipos.AbrirPorta);
            if (list.Count > 0)
                return list[0];

            var t = new BTerminalTransfer(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            t.refTerminal = terminalid;
            t.mascara = combinado;
            t.data = Sige3.Business.Sige3AppBase.Now;
            t.di = Sige3.Business.Sige3AppBase.Now;
            // The request window runs 30 seconds from the application clock.
            t.df = Sige3.Business.Sige3AppBase.Now.AddSeconds(30);
            t.Tipo = enums.TransferTipos.AbrirPorta;
            if (t.Insert() > 0)
                return t;
            // null signals a failed insert, unlike the existing-row case, which returns that row.
            return null;
        }

        public static bool AddComunications(long terminalid)
        {
            var list = new BTerminalTransferList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            // Same check-then-insert pattern as AddReset, for CheckLigacao; a found row yields
            // true without inserting.
            list.SelectRowByNotTerminalTipo(terminalid, (int)enums.TransferTipos.CheckLigacao);
            if (list.Count > 0)
                return true;

            var t = new BTerminalTransfer(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            t.refTerminal = terminalid;
            t.data = Sige3.Business.Sige3AppBase.Now;
            t.df = DateTime.Now.AddMinutes(5);
            t.Tipo = enums.TransferTipos.CheckLigacao;
            return t.Insert() > 0;
        }

        public static bool AddDataHora(long terminalid)
        {
            var list = new BTerminalTransferList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            // Same pattern again for SetData.
            list.SelectRowByNotTerminalTipo(terminalid, (int)enums.TransferTipos.SetData);
            if (list.Count > 0)
                return true;

            var t = new BTerminalTransfer(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            t.refTerminal = terminalid;
            t.data = Sige3.Business.Sige3AppBase.Now;
            t.df = DateTime.Now.AddMinutes(5);
            t.Tipo = enums.TransferTipos.SetData;
            return t.Insert() > 0;
        }

        /// <summary>
        /// Inverse of AddReset's check: true when the query returns no row for this terminal and
        /// type. CheckComunications and CheckTerminalData do the same for their types.
        /// </summary>
        public static bool CheckTerminalReset(long terminalid)
        {
            var list = new BTerminalTransferList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.SelectRowByNotTerminalTipo(terminalid, (int)enums.TransferTipos.ResetTerminal);
            if (list.Count == 0)
                return true;
            return false;
        }
        public static bool CheckComunications(long terminalid)
        {
            var list = new BTerminalTransferList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.SelectRowByNotTerminalTipo(terminalid, (int)enums.TransferTipos.CheckLigacao);
            if (list.Count == 0)
                return true;
            return false;
        }

        public static bool CheckTerminalData(long terminalid)
        {
            var list = new BTerminalTransferList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.SelectRowByNotTerminalTipo(terminalid, (int)enums.TransferTipos.SetData);
            if (list.Count == 0)
                return true;
            return false;
        }

        /// <summary>
        /// Método rápido que não faz update sem antes estabelecer o estado como um todo
        /// </summary>
        public void SetTransferidoNoUpdate(DateTime datai, DateTime dataf, long mascara, string info)
        {
            // Marks the row Suspenso and fills its fields in memory only. The caller must call
            // Update afterwards for anything to be saved.
            Transferido = BioTransferStatus.Suspenso;
            di = datai;
            df = dataf;
            this.mascara = mascara;
            Info = info;
        }

        public bool SetTransferido(DateTime datai, DateTime dataf, long mascara, string info)
        {
            // Same fields as SetTransferidoNoUpdate, but marks the row Transferido and saves at
            // once, returning Update's result.
            Transferido = BioTransferStatus.Transferido;
            di = datai;
            df = dataf;
            this.mascara = mascara;
            Info = info;
            return Update();
        }

        public bool SetNaoTransferido(string info)
        {
            // Leaves di, df and mascara untouched and records only the cancellation status and the
            // reason.
            Transferido = BioTransferStatus.TransferenciaAnulada;
            Info = info;
            return Update();
        }

        public bool ChangeInfo(string info)
        {
            Info = info;
            return Update();
        }


        /// <summary>
        /// Queues an action of the given type with no user or profile reference, valid for one
        /// hour. t must not be null, as its ID is read.
        /// </summary>
        public static bool InsertPrioritario(QuabeLor.Business.Biometria.enums.TransferTipos tipo, BTerminal t)
        {
            var a = new BTerminalTransfer(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            a.Tipo = tipo;
            a.df = DateTime.Now.AddMinutes(60);
            a.refTerminal = t.ID;
            a.data = DateTime.Now;
            return a.Insert() > 0;
        }

        /// <summary>
        /// On a successful insert, also resets the terminal's info row to pending through
        /// RegistarTerminalInfoPorEnviar. The row object is returned either way.
        /// </summary>
        public static BTerminalTransfer InsertAccessGroup(long terminalID)
        {
            var t = new BTerminalTransfer(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            t.refTerminal = terminalID;
            t.data = DateTime.Now;
            t.Tipo = enums.TransferTipos.SetAccessGroup;
            t.df = DateTime.Now.AddMinutes(60);
            if (t.Insert() > 0)
                RegistarTerminalInfoPorEnviar(terminalID);
            return t;
        }

        public static long ExportUtilizadores(long terminalID)
        {
            var t = new BTerminalTransfer(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            t.refTerminal = terminalID;
            t.data = DateTime.Now;
            t.Tipo = enums.TransferTipos.ExportUtilizadores;
            t.df = DateTime.Now.AddMinutes(60);
            // Returns Insert's value unchanged; elsewhere in this class a value above zero is
            // treated as success.
            return t.Insert();
        }

        public static long ImportUtilizadores(long terminalID)
        {
            var t = new BTerminalTransfer(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            t.refTerminal = terminalID;
            t.data = DateTime.Now;
            t.Tipo = enums.TransferTipos.ImportUtilizadores;
            t.df = DateTime.Now.AddMinutes(60);
            return t.Insert();
        }

        public static long DeleteProcesso(long utilizadorID, long terminalID, long processo)
        {
            var t = new BTerminalTransfer(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            t.refTerminal = terminalID;
            t.refutilizador = utilizadorID;
            t.data = DateTime.Now;
            t.Tipo = enums.TransferTipos.DeleteProcesso;
            t.df = DateTime.Now.AddMinutes(60);
            // The process number travels in IDTerminal next to the user reference; DeleteCartao
            // does the same with the card ID.
            t.IDTerminal = processo;
            return t.Insert();
        }



        public static long DeleteCartao(long utilizadorID, long terminalID, long cartaoID)
        {
            var t = new BTerminalTransfer(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            t.refTerminal = terminalID;
            t.refutilizador = utilizadorID;
            t.data = DateTime.Now;
            t.Tipo = enums.TransferTipos.DeleteCartao;
            t.df = DateTime.Now.AddMinutes(60);
            t.IDTerminal = cartaoID;
            return t.Insert();
        }

        /// <summary>
        /// Resets the user's info row for this terminal to a pending state, creating the row if
        /// missing. Validity bounds become 1 Jan 1800, the card, finger and face counts become
        /// zero, Enviado becomes 0 and GrupoAcessoValido becomes true.
        /// </summary>
        public static bool RegistarUtilizadorInfoPorEnviar(long terminalID, long utilizadorID, bool grupoAcessoValido)
        {
            try
            {
                var info = BUtilizadorTerminalInfoList.SelectByUtilizadorTerminal(QuabeLor.Sige3.Business.Sige3AppBase.Database,
                    Utilizador.GetForcedByID(utilizadorID), BTerminal.GetByID(QuabeLor.Sige3.Business.Sige3AppBase.Database, terminalID));

                if (info == null)
                {
                    info = new BUtilizadorTerminalInfo(QuabeLor.Sige3.Business.Sige3AppBase.Database);
                    info.refTerminal = terminalID;
                    info.refUtilizador = utilizadorID;
                }

                info.ValidadeInicio = new DateTime(1800, 1, 1);
                info.ValidadeFim = new DateTime(1800, 1, 1);
                info.NumCartoes = 0;
                info.NumDedos = 0;
                info.NumCaras = 0;
                info.Regras = "";
                info.IDTerminal = "";
                info.Enviado = 0;
                info.Obs = "A transferir...";
                info.GrupoAcessoValido = true;

                // Any UpdateOrInsert result of zero or more counts as success. An exception
                // anywhere, including in the lookups, returns false instead of propagating.
                if (info.UpdateOrInsert() >= 0)
                    return true;
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// Same reset as RegistarUtilizadorInfoPorEnviar except Enviado is 7 and Obs carries a
        /// deleting message; the two pending states differ only in those fields.
        /// </summary>
        public static bool RegistarUtilizadorInfoPrepararTransferencia(long terminalID, long utilizadorID, bool grupoAcessoValido)
        {
            try
            {
                var info = BUtilizadorTerminalInfoList.SelectByUtilizadorTerminal(QuabeLor.Sige3.Business.Sige3AppBase.Database,
                    Utilizador.GetForcedByID(utilizadorID), BTerminal.GetByID(QuabeLor.Sige3.Business.Sige3AppBase.Database, terminalID));

                if (info == null)
                {
                    info = new BUtilizadorTerminalInfo(QuabeLor.Sige3.Business.Sige3AppBase.Database);
                    info.refTerminal = terminalID;
                    info.refUtilizador = utilizadorID;
                }

                info.ValidadeInicio = new DateTime(1800, 1, 1);
                info.ValidadeFim = new DateTime(1800, 1, 1);
                info.NumCartoes = 0;
                info.NumDedos = 0;
                info.NumCaras = 0;
                info.Regras = "";
                info.IDTerminal = "";
                info.Enviado = 7;
                info.Obs = "A apagar utilizador do terminal...";
                info.GrupoAcessoValido = true;

                if (info.UpdateOrInsert() >= 0)
                    return true;

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool RegistarTerminalInfoPorEnviar(long terminalID)
        {
           
            try
            {
                // The lookup and the save run inside a transaction opened here. Every exit path
                // pairs it with CommitIfStartedByMe or RollbackIfStartedByMe.
                QuabeLor.Sige3.Business.Sige3AppBase.Database.StartTransactionIfStartedByMe(true);
                var info = BTerminalInfo2List.SelectByTerminal(BTerminal.GetByID(QuabeLor.Sige3.Business.Sige3AppBase.Database, terminalID));

                if (info == null)
                {
                    info = new BTerminalInfo2(QuabeLor.Sige3.Business.Sige3AppBase.Database);
                    info.refTerminal = terminalID;
                    // Online is set only on a new row; an existing row keeps its online flag while
                    // its send state is reset.
                    info.Online = false;
                }
                               
                info.NumUtilizadores = 0;                
                info.Regras = "";
                info.Enviado = 0;
                info.Obs = "A transferir...";

                if (info.UpdateOrInsert() >= 0)
                {
                    QuabeLor.Sige3.Business.Sige3AppBase.Database.CommitIfStartedByMe(true);
                    return true;
                }
                else
                {
                    QuabeLor.Sige3.Business.Sige3AppBase.Database.RollbackIfStartedByMe(true);
                }
                return false;
            }
            catch (Exception)
            {
                QuabeLor.Sige3.Business.Sige3AppBase.Database.RollbackIfStartedByMe(true);
                return false;
            }
        }

        /// <summary>
        /// Moves every transfer that GetByTerminalData returns for this terminal and date into a
        /// BTerminalTransferAux copy, then purges the original.
        /// </summary>
        public static bool DeleteRowsByDate(BTerminal terminal, DateTime data)
        {
            try
            {
                var list = BTerminalTransferList.GetByTerminalData(terminal, data);
                foreach (var item in list)
                {

                    var a = new BTerminalTransferAux(QuabeLor.Sige3.Business.Sige3AppBase.Database);

                    a.refTerminal = item.refTerminal;
                    a.Transferido = (int)item.Transferido;
                    a.data = item.data;
                    a.refutilizador = item.refutilizador;
                    a.refFeriado = item.refFeriado;
                    a.refHorario = item.refHorario;
                    a.refGrupoAcesso = item.refGrupoAcesso;
                    a.Tipo = (int)item.Tipo;
                    a.di = item.di;
                    a.df = item.df;
                    a.mascara = item.mascara;
                    a.Info = item.Info;

                    // The copy keeps the original row's ID, so the archived entry can be matched
                    // to the transfer it came from.
                    a.refBioTerminalTransfer = item.ID;

                    // Each item gets its own transaction, covering the purge and the insert of its
                    // copy. If either step fails, that item is rolled back and skipped while the
                    // loop continues. true is returned even when items were skipped; only an
                    // exception yields false.
                    QuabeLor.Sige3.Business.Sige3AppBase.Database.StartTransactionIfStartedByMe(true);
                    if (item.Purge() == false)
                    {
                        QuabeLor.Sige3.Business.Sige3AppBase.Database.RollbackIfStartedByMe(true);
                        continue;
                    }


                    if (a.Insert() <= 0)
                    {
                        QuabeLor.Sige3.Business.Sige3AppBase.Database.RollbackIfStartedByMe(true);
                        continue;
                    }
                    QuabeLor.Sige3.Business.Sige3AppBase.Database.CommitIfStartedByMe(true);
                }
                return true;
            }
            catch
            {
                QuabeLor.Sige3.Business.Sige3AppBase.Database.RollbackIfStartedByMe(true);
                return false;
            }
        }

        /// <summary>
        /// Plain pass-through to the base insert.
        /// </summary>
        public override long Insert()
        {
            return base.Insert();
        }
    }


    // BTerminalTransferAux ------------------------------------------------------------
    public class BTerminalTransferAux : Data.Sige3.BioTerminalTransferAux
    {
        // Error -------------------------------------------------------
        public enum Errors
        {
            none = 0,
        }
        /// <summary>
        /// Validation result for the archived copy; CanUpdate and CanDelete reset it to none.
        /// </summary>
        public Errors Error;

        // constructor -------------------------------------------------
        public BTerminalTransferAux(Data.Sige3.Sige3Database db)
            : base(db)
        {
        }

        public BTerminalTransferAux Clone()
        {
            // Shallow copy; reference members are shared with the original.
            return (BTerminalTransferAux)this.MemberwiseClone();
        }

        // Error With string -------------------------------------------
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
            }
            return "";
        }

        // IsValid -----------------------------------------------------
        public override bool NoError
        {
            get { return this.Error == Errors.none; }
        }
        public override bool CanUpdate()
        {
            this.Error = Errors.none;

            return this.NoError;
        }
        public override bool CanDelete()
        {
            this.Error = Errors.none;
            return this.NoError;
        }

        // Métodos desta instancia -------------------------------------
        public override Data.IDBEntityListBase GetListInstance()
        {
            return new BTerminalTransferAuxList(Database);
        }

        // returns a nice string for debug
        public override string DisplayName
        {
            get { return ""; }
        }
    }


    // BTerminalTransferAuxList ----------------------------------------------------------
    public class BTerminalTransferAuxList : Data.Sige3.BioTerminalTransferAuxList<BTerminalTransferAux>
    {
        public BTerminalTransferAuxList(Data.Sige3.Sige3Database db)
            : base(db)
        {
        }
        public BTerminalTransferAuxList Clone()
        {
            return (BTerminalTransferAuxList)this.MemberwiseClone();
        }

        public bool Contains(BTerminalTransferAux item)
        {
            return (this.IndexOf(item) != -1);
        }
        public int IndexOfID(long ID)
        {
            int ret = -1;
            // Returns the first index with a matching ID, or -1.
            for (int i = 0; i < this.Count && ret == -1; i++)
                if (this[i].ID == ID)
                    ret = i;
            return ret;
        }

        public int IndexOf(BTerminalTransferAux item)
        {
            // Null maps to -1, so Contains(null) is false; matching is by ID.
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        /// <summary>
        /// Overrides the CreateItem method and returns an custom object
        /// </summary>
        /// <returns>A custom object</returns>
        protected override BTerminalTransferAux CreateItem(Data.Sige3.Sige3Database database)
        {
            // Factory the base list uses so loaded rows come back as BTerminalTransferAux objects.
            return new BTerminalTransferAux(database);
        }
    }
}
