/*
 * Represents a workstation row, with its name, IP, establishment and warehouse, and loads its
 * related data (extra data, access location, code, applications, hardware, exit points, canteens,
 * rooms) on first access into cached fields that the Refresh methods clear. Update and Delete run
 * CanUpdate or CanDelete first; the first failed check is stored in Error, and ErrorMsg turns it
 * into text. Delete is a soft delete that flags the row and its POS pages as deleted after
 * removing the machine's cash-plan settings. Static helpers find the current machine by host name,
 * and FecharCaixaAuto closes that machine's cash plan without user input.
 */
using System;
using System.Net;

using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Applications;
using QuabeLor.Applications.Infos;
using QuabeLor.Business.Config.Aplicacoes;
using QuabeLor.Strings;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;

namespace QuabeLor.Business.Config.RedeSIGE.Postos
{
    public class Posto : corPosto, IComputerBase, IParamValue
    {
        /// <summary>
        /// Starts a blank, not-deleted record stamped with the current time; the lazy establishment
        /// and warehouse holders are built on the shared application database rather than on db.
        /// </summary>
        public Posto(Sige3Database db)
            : base(db)
        {
            this._Establecimento = new Data.Lazy<Business.Entidades.Establecimento>(new Business.Entidades.Establecimento(Sige3.Business.Sige3AppBase.Database));
            this._Armazem = new Data.Lazy<Business.Armazems.Armazem>(new Business.Armazems.Armazem(Sige3.Business.Sige3AppBase.Database));

            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;

            this.USR = 0;
            this.PC = 0;
            this.Nome = "";
            this.IP = "";
        }

        /// <summary>
        /// Loaded once, using the ID current at first access, and never reloaded; if it is read
        /// before Insert assigns the ID, the cached object stays tied to the earlier ID.
        /// </summary>
        internal QuabeLor.Business.Config.RedeSIGE.Postos.PostoDadosExtra PostoDadosExtra
        {
            get
            {
                if (this._PostoExtra != null)
                {
                    return this._PostoExtra;
                }
                else
                {
                    _PostoExtra = PostoDadosExtra.GetByPosto(this.ID);
                    return this._PostoExtra;
                }
            }
        }

        public long refLocal
        {
            get
            {
                return this.PostoDadosExtra.refLocal;
            }
            set
            {
                // Clearing _Local makes the next read of Local look up the new reference instead
                // of returning the old location.
                this.PostoDadosExtra.refLocal = value;
                this._Local = null;
            }
        }

        public AcessoLocal Local
        {
            get
            {
                if (this._Local != null)
                {
                    return this._Local;
                }
                else
                {
                    // A null result is not cached, so a missing location is queried again on every
                    // read.
                    _Local = AcessoLocal.GetByID(Database, refLocal);
                    return this._Local;

                }
            }
        }
        public string LocalNome
        {
            get
            {
                if (this.Local != null)
                {
                    return this.Local.Nome;
                }
                return "";
            }
        }

        public Business.Entidades.Establecimento Establecimento
        {
            get
            {
                // The lazy holder is given the current reference on each read, so a changed
                // refEstablecimento is passed in the next time this is read.
                return this._Establecimento.GetValue(this.refEstablecimento);
            }
            private set
            {
                this._Establecimento.SetValue(value);
                // The foreign key is taken from the holder after the value is stored, so the two
                // stay in step.
                this.refEstablecimento = _Establecimento.ID;
            }
        }

        public string EstablecimentoNome
        {
            get
            {
                if (this.Establecimento != null)
                {
                    return this.Establecimento.Nome;
                }
                return "";
            }

        }
        public string Codigo
        {
            get
            {

                if (this._Codigo != null)
                {
                    return this._Codigo;
                }
                else
                {
                    // Codes live in a shared code table keyed by the runtime type name and the
                    // record ID.
                    _Codigo = Business.TabelaCodigos.TabelaCodigoList.GetCodigo(this.GetType().Name, this.ID);
                    return this._Codigo;
                }
            }
            // Setting the code writes it to the database at once through UpdateOrInsert,
            // separately from Update or Insert of the workstation itself.
            set
            {
                if (_TabelaCodigo == null)
                {
                    _TabelaCodigo = Business.TabelaCodigos.TabelaCodigoList.GetTabelaCodigo(this.GetType().Name, this.ID);
                    // With no existing code row a new one is created for this type name and ID; it
                    // is inserted by UpdateOrInsert below.
                    if (_TabelaCodigo == null)
                    {
                        _TabelaCodigo = new Business.TabelaCodigos.TabelaCodigo(Sige3.Business.Sige3AppBase.Database);
                        _TabelaCodigo.NomeTabela = this.GetType().Name;
                        _TabelaCodigo.ID = this.ID;
                    }
                }
                _TabelaCodigo.Codigo = value;
                _TabelaCodigo.UpdateOrInsert();
                _Codigo = value;
            }
        }
        public Business.Armazems.Armazem Armazem
        {
            get
            {
                return this._Armazem.GetValue(this.refArmazem);
            }
            private set
            {
                this._Armazem.SetValue(value);
                this.refArmazem = _Armazem.ID;
            }
        }

        /// <summary>
        /// Alias for PostoID, used by the code table, the lookups and the related lists.
        /// </summary>
        public long ID
        {
            get
            {
                return this.PostoID;
            }
            set
            {
                this.PostoID = value;
            }
        }

        public AplicacaoList Aplicacoes
        {
            get
            {
                return this.GetAplicacoes();
            }
        }
        /// <summary>
        /// Queried once and cached; call AplicacoesRefresh after changing this workstation's
        /// applications so the next read reloads them.
        /// </summary>
        public AplicacaoList GetAplicacoes()
        {
            if (this._aplicacoes != null)
            {
                return this._aplicacoes;
            }
            else
            {
                _aplicacoes = new AplicacaoList(Database);
                _aplicacoes.SelectByPosto(this);
                return this._aplicacoes;
            }
        }
        public void AplicacoesRefresh()
        {
            _aplicacoes = null;
        }

        public PostoHardwareList Hardware
        {
            get
            {
                return this.GetHardware();
            }
        }

        /// <summary>
        /// Same caching as GetAplicacoes; RefreshHardware forces a reload.
        /// </summary>
        public PostoHardwareList GetHardware()
        {
            if (this._hardware != null)
            {
                return this._hardware;
            }
            else
            {
                _hardware = new PostoHardwareList(Database);
                _hardware.SelectByPosto(this);
                return this._hardware;
            }
        }

        public void RefreshHardware()
        {
            _hardware = null;
        }

        public AcessoPontoList PontosPorteiro
        {
            get
            {
                return this.GetPontosPorteiro();
            }
        }

        private AcessoPontoList GetPontosPorteiro()
        {
            if (_pontosporteiro == null)
            {
                this._pontosporteiro = AcessoPontoList.SelectPontosByPorteiroPosto(Database, this);
            }
            return this._pontosporteiro;
        }

        public void RefreshPontosPorteiro()
        {
            _pontosporteiro = null;
        }

        public RefeitorioList PontosRefeitorio
        {
            get
            {
                return this.GetPontosRefeitorio();
            }
        }

        /// <summary>
        /// Exit points assigned to this workstation as a canteen point, distinct from Refeitorios,
        /// which is loaded through the posto-location configuration list.
        /// </summary>
        private RefeitorioList GetPontosRefeitorio()
        {


            if (_pontosrefeitorio == null)
            {
                this._pontosrefeitorio = RefeitorioList.GetRefeitorioByPosto(this);
            }
            return this._pontosrefeitorio;
        }

        public void RefreshPontosRefeitorio()
        {
            _pontosrefeitorio = null;
        }

        public RefeitorioList Refeitorios
        {
            get
            {
                return this.GetRefeitorios();
            }
        }

        private RefeitorioList GetRefeitorios()
        {

            if (_refeitorios == null)
            {
                this._refeitorios = ConfigRefeitorioPostoLocalList.GetRefeitorioByPosto(this);
            }
            return this._refeitorios;
        }

        public void RefreshRefeitorios()
        {
            _refeitorios = null;
        }

        /// <summary>
        /// Shallow copy: the clone shares the cached lists, the lazy holders and the extra-data
        /// object with the original.
        /// </summary>
        public Posto Clone()
        {
            return (Posto)this.MemberwiseClone();
        }

        /// <summary>
        /// Compares only PostoID; this is an overload, so object.Equals and GetHashCode keep their
        /// default behaviour.
        /// </summary>
        public bool Equals(Posto lanc)
        {
            if (lanc == null)
                return false;
            return (lanc.PostoID == this.PostoID);
        }
        public override string ToString()
        {
            return this.Nome;
        }

        /// <summary>
        /// Order matters: validation, default establishment, row write, POS-page cleanup when the
        /// row is flagged deleted, then extra data, which is saved only if the row write succeeded.
        /// </summary>
        public override bool Update()
        {
            if (!this.CanUpdate())
                return false;

            bool ok = false;

            if (this.refEstablecimento == 0)
            {
                // A missing establishment is replaced by the default one before writing, so the
                // saved row never keeps a zero reference.
                this.refEstablecimento = Business.Entidades.Establecimento.GetDefaultEntidade();
            }

            ok = this.UpdateRow();
            if (ok && (this.deleted == Deleteds.Deleted))
            {
                this.RemovePaginaPOS();
            }

            if (ok)
            {
                this.PostoDadosExtra.InsertorUpdate();
            }
            // Runs whether or not the row was written.
            Planos.Plano.AcrescentaPlanoCaixa(this);
            return ok;
        }

        /// <summary>
        /// Unlike Update, no CanUpdate check runs here; the extra data is saved only when the
        /// insert returns a positive ID.
        /// </summary>
        public override long Insert()
        {
            if (this.refEstablecimento == 0)
            {
                this.refEstablecimento = Business.Entidades.Establecimento.GetDefaultEntidade();
            }

            this.ID = base.Insert();
            if (this.ID > 0)
            {
                this.PostoDadosExtra.InsertorUpdate();
            }

            Planos.Plano.AcrescentaPlanoCaixa(this);
            return this.ID;
        }

        /// <summary>
        /// Removes the cash plans and configuration entries for this workstation, then flags the
        /// row as deleted; those removals happen before UpdateRow and are not undone if it fails.
        /// </summary>
        public override bool Delete()
        {
            if (!CanDelete())
            {
                return false;
            }

            //retirar o plano de caixa deste posto
            string namePC = "PlanoCaixa";
            var configs = new BusinessLayer.Config.ConfigParamList(Sige3.Business.Sige3AppBase.Database);
            configs.SelectByChave(namePC);
            for (int i = 0; i < configs.Count; i++)
            {
                if (configs[i].refPosto == this.ID)
                {
                    var plano = new Business.Planos.Plano(Sige3.Business.Sige3AppBase.Database);
                    // long.Parse throws on a non-numeric value, whereas CanDelete skips such
                    // entries with TryParse.
                    plano.Select(long.Parse(configs[i].Valor));
                    plano.Delete();
                }
            }

            Database.PropertiesProvider.CorConfigParam_DeleteByPosto(this.PostoID);

            bool ok = false;
            deleted = Deleteds.Deleted;
            ok = this.UpdateRow();
            if (ok)
            {
                this.RemovePaginaPOS();
            }
            return ok;
        }
        /// <summary>
        /// Soft-deletes each POS page linked to this workstation by setting its deleted flag and
        /// saving it.
        /// </summary>
        private void RemovePaginaPOS()
        {
            QuabeLor.Business.SIGE3.POS.Paginas.POSPaginaPostoList poss = new Business.SIGE3.POS.Paginas.POSPaginaPostoList(Database);
            poss.SelectByPosto(this);
            for (int i = 0; i < poss.Count; i++)
            {
                poss[i].deleted = Deleteds.Deleted;
                poss[i].Update();
            }
        }

        public override string ErrorMsg()
        {
            return this.ErrorMsg(Error);
        }
        /// <summary>
        /// Errors with no case here, including none, give an empty string; ErroDadosExtra takes its
        /// text from the extra-data object's own error.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeNull:
                    return MioResources.O_nome_nao_pode_ser_vazio;
                case Errors.InvalidIP:
                    return MioResources.IPInvalido;
                case Errors.AplicacoesNotNull:
                    return MioResources.PostoComAplicacoesConfiguradasEliminePrimeiro;
                case Errors.HardWareNotNull:
                    return MioResources.PostoComHardwareConfiguradoEliminePrimeiro;
                case Errors.NomeNotUnic:
                    return MioResources.Já_existe_um_posto_com_esse_nome;
                case Errors.IPNotUnic:
                    return MioResources.Já_existe_um_posto_com_esse_IP;
                case Errors.CodigoNotUnic:
                    return MioResources.Já_existe_um_terceiro_com_esse_código;
                case Errors.ErroDadosExtra:
                    return this.PostoDadosExtra.ErrorMsg();
                case Errors.TemMovimentos:
                    // Joins two messages into two lines, each ending with a full stop.
                    return MioResources.PostoComMovimentosNoCaixa + ".\r\n" + MioResources.EliminarPrimeiroParametroDeCaixaDoPosto + ".";
                case Errors.SaldoNaoZero:
                    return MioResources.Saldo_diferente_de_zero;
                case Errors.TemDocumentos:
                    return MioResources.PostoComDocumentosEmitidos;
            }
            return "";
        }

        public override bool NoError
        {
            get
            {
                return (this.Error == Errors.none);
            }
        }
        /// <summary>
        /// Checks run in a fixed order, and each runs only while no error is set, so the first
        /// failure is the one reported; for example an empty name with an invalid IP reports
        /// NomeNull.
        /// </summary>
        public override bool CanUpdate()
        {
            this.Error = Errors.none;
            if (this.NoError)
            {
                // A null Nome would throw here; the constructor starts it as an empty string.
                if (this.Nome.Length == 0)
                    this.Error = Errors.NomeNull;
            }

            if (this.NoError)
            {
                if (!Data.Validate.IsMachineIP(this.IP))
                    this.Error = Errors.InvalidIP;
            }

            if (this.NoError)
            {
                if (!this.NomeUnico())
                    this.Error = Errors.NomeNotUnic;
            }
            if (this.NoError)
            {
                if (!this.IPUnico())
                    this.Error = Errors.IPNotUnic;
            }
            if (this.NoError)
            {
                if (!this.PostoDadosExtra.CanUpdate())
                    this.Error = Errors.ErroDadosExtra;
            }

            return this.NoError;
        }
        /// <summary>
        /// Unique when no workstation has this name, or exactly one does and it is this one; for
        /// example a new record (PostoID 0) whose name is already used by ID 5 fails, and two
        /// matches always fail.
        /// </summary>
        public bool NomeUnico()
        {
            PostoList lst = new PostoList(Database);
            lst.SelectByNome(this.Nome);
            if ((lst.Count == 0) || (lst.Count == 1 && lst[0].PostoID == this.PostoID))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Same rule as NomeUnico, applied to the IP address.
        /// </summary>
        public bool IPUnico()
        {
            PostoList lst = new PostoList(Database);
            lst.SelectByIP(this.IP);
            if ((lst.Count == 0) || (lst.Count == 1 && lst[0].PostoID == this.PostoID))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Blocks deletion when the workstation has issued documents, has hardware or applications
        /// configured, or any of its cash plans has movements; the first of these found wins.
        /// </summary>
        public override bool CanDelete()
        {
            this.Error = Errors.none;
            if (this.NoError)
            {
                object result = Database.PropertiesProvider.PostoDocumentosCount(this.PostoID);
                if (result != null && (int)result > 0)
                {
                    this.Error = Errors.TemDocumentos;
                }
            }
            if (this.NoError)
            {
                // Reading Hardware and Aplicacoes here fills their caches as a side effect.
                if (this.Hardware.Count > 0)
                    this.Error = Errors.HardWareNotNull;

            }

            if (this.NoError)
            {
                if (this.Aplicacoes.Count > 0)
                    this.Error = Errors.AplicacoesNotNull;
            }
            if (this.NoError)
            {
                string namePC = "PlanoCaixa";
                var configs = new BusinessLayer.Config.ConfigParamList(Sige3.Business.Sige3AppBase.Database);
                configs.SelectByChave(namePC);
                for (int i = 0; i < configs.Count; i++)
                {
                    if (configs[i].refPosto == this.ID)
                    {
                        //verifica se pode apagar
                        long planoID;
                        // Settings whose value is not a number are skipped rather than blocking
                        // the delete.
                        if (!long.TryParse(configs[i].Valor, out planoID))
                        {
                            continue;
                        }
                        object result = Database.PropertiesProvider.PostoMovimentosCount(planoID);
                        if (result != null && (int)result > 0)
                        {
                            this.Error = Errors.TemMovimentos;
                            break;
                        }

                    }
                }
            }
            return this.NoError;
        }

        /// <summary>
        /// The static cache is shared by all callers and databases; on a hit db is not used,
        /// callers get the same instance, and a name with no match is not cached.
        /// </summary>
        public static Posto GetByNome(Sige3Database db, string nome)
        {
            // The last workstation found is cached in a static field and returned on later calls
            // with the same name.
            if (_posto != null && _posto.Nome == nome)
            {
                return _posto;
            }
            var table = new PostoList(db);
            table.SelectByNome(nome);
            if (table.Count == 0)
            {
                return null;
            }
            else
            {
                _posto = table[0];
            }
            return _posto;
        }
        /// <summary>
        /// Loads every workstation and searches the list in memory; IndexOfHost returns a list
        /// index, -1 meaning no match.
        /// </summary>
        public static Posto GetByHost(Sige3Database db, string host)
        {
            var table = new PostoList(db);
            table.SelectAll();
            int ID = table.IndexOfHost(host);
            if (ID == -1)
            {
                return null;
            }
            return table[ID];
        }

        /// <summary>
        /// Finds the current machine's record by matching its host name against workstation names,
        /// through the cache in GetByNome.
        /// </summary>
        public static Posto GetThisPC(Sige3Database db)
        {
            Posto t = GetByNome(db, Posto.GetThisHostName());
            return t;
        }

        /// <summary>
        /// DNS failures are logged and turned into an empty string instead of being thrown.
        /// </summary>
        public static string GetThisHostName()
        {
            try
            {
                return System.Net.Dns.GetHostName();
            }
            catch (Exception ex)
            {
                LogWriter.WriteError("Posto.GetThisHostName", ex);
            }
            return "";
        }

        /// <summary>
        /// Returns the first address DNS gives for the name, which may be IPv4 or IPv6 depending on
        /// resolver order; any failure gives an empty string.
        /// </summary>
        public static string GetIpByMachineName(string MachineName)
        {
            try
            {
                System.Net.IPHostEntry ipentry = System.Net.Dns.GetHostEntry(MachineName);
                if (ipentry != null && ipentry.AddressList.Length > 0)
                {
                    return ipentry.AddressList[0].ToString();
                }
                return "";

            }
            catch (Exception) { }
            return "";
        }


        public static Posto GetByID(Sige3Database db, long ID)
        {
            return Posto.Select(db, ID);
        }
        /// <summary>
        /// Returns null when no row with this ID is found.
        /// </summary>
        public static Posto Select(Sige3Database db, long ID)
        {
            Posto dt = new Posto(db);
            bool ok = dt.Select(ID);
            if (!ok) dt = null;

            return dt;
        }

        public override Data.IDBEntityListBase GetListInstance()
        {
            return new PostoList(Database);
        }

        public override string DisplayName
        {
            get
            {
                return this.Nome;
            }
        }



        /// <summary>
        /// Registers the current machine as a new workstation named after its host, with its
        /// resolved IP and the default warehouse when one exists; the insert result is not checked.
        /// </summary>
        internal static Posto SetThisPC(Sige3Database db)
        {
            Posto t = new Posto(db);
            t.Nome = Posto.GetThisHostName();
            t.IP = GetIpByMachineName(t.Nome);
            var arm = QuabeLor.Business.Armazems.ArmazemList.GetDefault();
            if (arm != null)
            {
                t.refArmazem = arm.ID;
            }
            t.Insert();
            return t;
        }
        /// <summary>
        /// Builds text such as "Salas: A, B" for several rooms or "Sala: A" for one, and an empty
        /// string when there are none; the room list is cached and never cleared.
        /// </summary>
        public string GetSalasNome()
        {
            string salas = "";
            if (this._salalist == null)
            {
                this._salalist = new PostoSalaList(Sige3.Business.Sige3AppBase.Database);
                this._salalist.SelectRowByPosto(ID);
            }

            if (this._salalist.Count == 0)
            {
                return "";
            }
            if (this._salalist.Count > 1)
            {
                salas += MioResources.Salas + ": "; ;
            }
            else
            {
                salas += MioResources.Sala + ": "; ;
            }
            for (int i = 0; i < this._salalist.Count; i++)
            {
                if (i != 0)
                {
                    salas += ", ";
                }
                salas += _salalist[i].SalaNome;

            }
            return salas;
        }
        /// <summary>
        /// Same format as GetSalasNome, built from the exit points in PontosPorteiro, for example
        /// "Saida: Gate 1".
        /// </summary>
        public string GetSaidasNome()
        {
            string saidas = "";

            if (this.PontosPorteiro.Count == 0)
            {
                return "";
            }
            if (this.PontosPorteiro.Count > 1)
            {
                saidas += MioResources.Saidas + ": "; ;
            }
            else
            {
                saidas += MioResources.Saida + ": "; ;
            }
            for (int i = 0; i < this.PontosPorteiro.Count; i++)
            {
                if (i != 0)
                {
                    saidas += ", ";
                }
                saidas += PontosPorteiro[i].Nome;

            }
            return saidas;
        }

        /// <summary>
        /// Closes the cash plan configured for this workstation, falling back to the general
        /// setting with refPosto 0; each failure is logged and returns false.
        /// </summary>
        public bool FecharCaixaAuto(DateTime data)
        {
            var configs = new QuabeLor.BusinessLayer.Config.ConfigParamList(Sige3.Business.Sige3AppBase.Database);
            configs.SelectByChave("PlanoCaixa");
            var config = configs.Find(p => p.refPosto == this.ID);
            if (config == null)
            {
                config = configs.Find(p => p.refPosto == 0);   //Sem posto configurado no geral
            }
            if (config == null)
            {
                MioApplication.Log("Fecho caixa automáticor erro : sem parametro");
                return false;
            }
            if (string.IsNullOrEmpty(config.Valor))
            {
                MioApplication.Log("Fecho caixa automáticor erro : valor 0");
                return false;
            }
            long planoID = 0;
            // If the value is not a number planoID stays 0, and the plan lookup then decides the
            // outcome.
            long.TryParse(config.Valor, out planoID);
            Business.Planos.Plano caixa = Business.Planos.Plano.GetByID(Sige3.Business.Sige3AppBase.Database, planoID);
            if (caixa == null)
            {
                MioApplication.Log("Fecho caixa automáticor erro : sem caixa");
                return false;
            }

            BusinessLayer.Config.ConfigParamList confparams = new BusinessLayer.Config.ConfigParamList(Sige3.Business.Sige3AppBase.Database);
            confparams.SelectAll();

            Business.Config.Aplicacoes.Aplicacao posApp = Business.Config.Aplicacoes.AplicacaoList.GetByTipo(Sige3.Business.Sige3AppBase.Database, Types.Enums2.AplicacaoTipos.POS);

            // Simple mode applies when a POSModoInicial setting with the Simples value exists for
            // this workstation and the POS application.
            bool modoSimples = confparams.IndexOfChavePostoApp(this, posApp, "POSModoInicial", ((int)QuabeLor.Business.SIGE3.POS.POSModos.Simples).ToString()) >= 0;
            // Closes at the current application time for the logged-in operator, passing the
            // plan's current balance; success is decided only by fechoRes.Ok.
            var fechoRes = Business.Documentos.FechosCaixa.FechoCaixa.Executa(true, caixa, 0, caixa.Saldo,
                                                                    QuabeLor.Sige3.Business.Sige3AppBase.Now,
                                                                    MioApplication.Operador, null,
                                                                modoSimples, "", this);
            if (!fechoRes.Ok)
            {
                MioApplication.Log("Fecho caixa automáticor erro : " + fechoRes.Result.ToString());
                return false;
            }
            return true;
        }
    }
}
