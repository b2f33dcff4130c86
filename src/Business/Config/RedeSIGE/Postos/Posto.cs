/*
 * Models a workstation row (corPosto) and loads its related data lazily: extra data, access
 * location, establishment, warehouse, code, applications, hardware, gate points and canteens. Each
 * related value is cached in a field until its Refresh method clears it or the object is
 * discarded. Update and Insert fill in a default establishment when none is set, write the row,
 * save the extra-data record and then call Plano.AcrescentaPlanoCaixa. Delete is a soft delete
 * guarded by CanDelete. CanUpdate and CanDelete store the first failed check in Error, and
 * ErrorMsg turns that into a resource message. Static lookups find workstations by name, IP, host
 * or ID, and GetByNome and GetByIP share the static _posto cache.
 */
using System;
using System.Linq;
using System.Data;
using System.Net;

using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Types;
using QuabeLor.Applications;
using QuabeLor.Data.Sige3;
using QuabeLor.Applications.Infos;
using Microsoft.VisualBasic;

using QuabeLor.Business.Config.RedesEthernet;
using QuabeLor.Business.Config.Aplicacoes;

using QuabeLor.Strings;

using QuabeLor.Sige3.Business;
using QuabeLor.Business.Armazems;
using QuabeLor.Business.Entidades;
using QuabeLor.Business.MxReaders;
using QuabeLor.Business.ControloAcessos;

using QuabeLor.Business.Config.RedeSIGE;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
using QuabeLor.Business.Config.RedeSIGE.RedesCan;
        

namespace QuabeLor.Business.Config.RedeSIGE.Postos 
{
    public partial class Posto : QuabeLor.Data.Sige3.corPosto, IComputerBase, IParamValue
    {
        #region Constructor
        /// <summary>
        /// Builds an unsaved workstation with an empty name and IP, not deleted, with the update
        /// time set to now and user and PC set to zero.
        /// </summary>
        public Posto(Sige3Database db)
            : base(db)
		{
            // The two lazies are seeded with empty objects created against Sige3AppBase.Database
            // rather than the db argument; Establecimento and Armazem then resolve through
            // GetValue using the current refEstablecimento and refArmazem.
            _Establecimento = new QuabeLor.Data.Lazy<Establecimento>(new Establecimento(Sige3AppBase.Database));
            _Armazem = new QuabeLor.Data.Lazy<Armazem>(new Armazem(Sige3AppBase.Database));

            this.deleted = Deleteds.NotDeleted;
			this.UPD = MioTime.Now;
			this.USR = 0;
			this.PC = 0;

            // Empty defaults mean a new workstation fails CanUpdate with NomeNull before any IP or
            // uniqueness check runs.
            this.Nome = "";
            this.IP = "";
		}
        #endregion
        #region sub classes
       
        #endregion
        #region Properties
        #region MasterObjects

        /// <summary>
        /// Extra-data record cached after the first non-null load; no method here clears it, so it
        /// keeps whatever was loaded for the ID current at that first read.
        /// </summary>
        PostoDadosExtra _PostoExtra = null;
        public PostoDadosExtra PostoDadosExtra
        {
            get
            {
                if (this._PostoExtra != null) return this._PostoExtra;
                // A null result is not cached, so the lookup runs again on the next read.
                this._PostoExtra = PostoDadosExtra.GetByPosto(this.ID);
                return this._PostoExtra;
            }
        }
        /// <summary>
        /// Stored on the extra-data record, not on the workstation row, so it is saved only when
        /// Update or Insert saves PostoDadosExtra; setting it clears _Local so Local reloads with
        /// the new reference.
        /// </summary>
        public long refLocal
        {
            get { return this.PostoDadosExtra.refLocal; }
            set
            {
                this.PostoDadosExtra.refLocal = value;
                _Local = null;
            }
        }
        AcessoLocal _Local = null;
        public AcessoLocal Local
        {
            get
            {
                if (this._Local != null) return this._Local;
                // The access location is loaded from this object's database and cached; a null
                // result is looked up again on the next read.
                this._Local = AcessoLocal.GetByID(this.Database, this.refLocal);
                return this._Local;
            }
        }
        public string LocalNome
        {
            get
            {
                if (this.Local != null) return this.Local.Nome;
                return "";
            }
        }
        QuabeLor.Data.Lazy<Establecimento> _Establecimento;
        public Establecimento Establecimento
        {
            get { return this._Establecimento.GetValue(this.refEstablecimento); }
            // Keeps the foreign key in step with the object: the lazy takes the value and
            // refEstablecimento is copied from the lazy's ID.
            private set
            {
                _Establecimento.SetValue(value);
                this.refEstablecimento = _Establecimento.ID;
            }
        }
        public string EstablecimentoNome
        {
            get
            {
                if (this.Establecimento == null) return "";
                return this.Establecimento.Nome;
            }
        }
        /// <summary>
        /// The code is not a column of the workstation row; it is kept in the code table under the
        /// runtime type name and this ID.
        /// </summary>
        string _Codigo = null;
        public string Codigo
        {
            get 
            {
                // Caches the code on first read; a later set refreshes this cache.
                if (this._Codigo != null) return _Codigo;
                this._Codigo = Business.TabelaCodigos.TabelaCodigoList.GetCodigo(this.GetType().Name,this.ID);
                return this._Codigo;
            }
            set
            {
                // The code-table row is found or created once and reused by later sets; each set
                // writes it at once with UpdateOrInsert, even if the workstation is never saved.
                // On an unsaved workstation ID is 0, so the row is keyed to 0.
                if (this._TabelaCodigo == null)
                {
                    this._TabelaCodigo = Business.TabelaCodigos.TabelaCodigoList.GetTabelaCodigo(this.GetType().Name, this.ID);
                    if (this._TabelaCodigo == null)
                    {
                        this._TabelaCodigo = new QuabeLor.Business.TabelaCodigos.TabelaCodigo(Sige3AppBase.Database);
                        this._TabelaCodigo.NomeTabela = this.GetType().Name;
                        this._TabelaCodigo.ID = this.ID;
                    }
                }
                _TabelaCodigo.Codigo = value;
                _TabelaCodigo.UpdateOrInsert();
                _Codigo = value;
            }
        }
        QuabeLor.Data.Lazy<Armazem> _Armazem;
        public Armazem Armazem
        {
            get { return this._Armazem.GetValue(this.refArmazem); }
            // Private setter, like Establecimento's: it stores the warehouse in the lazy and
            // copies the lazy's ID into refArmazem.
            private set
            {
                _Armazem.SetValue(value);
                this.refArmazem = _Armazem.ID;
            }
        }
        #endregion MasterObjects
        /// <summary>
        /// Hides the base ID so that reads and writes through a Posto reference go to PostoID; code
        /// that holds the base type still uses the base ID.
        /// </summary>
        public new long ID
        {
            get { return this.PostoID; }
            set { this.PostoID = value; }
        }

        /// <summary>
        /// Applications are selected once by SelectByPosto and kept until AplicacoesRefresh clears
        /// the field; the hardware, gate-point and canteen properties below follow the same
        /// cache-and-refresh pattern.
        /// </summary>
        Business.Config.Aplicacoes.AplicacaoList _aplicacoes = null;

        public Business.Config.Aplicacoes.AplicacaoList Aplicacoes
        {
            get { return this.GetAplicacoes(); }
        }
        public Business.Config.Aplicacoes.AplicacaoList GetAplicacoes()
        {
            if (this._aplicacoes != null) return this._aplicacoes;
            
            this._aplicacoes = new Business.Config.Aplicacoes.AplicacaoList(this.Database);    
            this._aplicacoes.SelectByPosto(this);
            
            return this._aplicacoes;
        }
        public void AplicacoesRefresh()
        {
            this._aplicacoes = null;
        }

        PostoHardwareList _hardware = null;
        public PostoHardwareList Hardware
        {
            get { return this.GetHardware(); }
        }
        public PostoHardwareList GetHardware()
        {
            if (this._hardware != null) return this._hardware;

            this._hardware = new PostoHardwareList(this.Database);
            this._hardware.SelectByPosto(this);

            return this._hardware;
        }
        public void RefreshHardware()
        {
            this._hardware = null;
        }

        AcessoPontoList _pontosporteiro = null;
        public AcessoPontoList PontosPorteiro
        {
            get { return this.GetPontosPorteiro(); }
        }
        AcessoPontoList GetPontosPorteiro()
        {
            // The result of SelectPontosByPorteiroPosto is cached as returned, and a null result
            // is queried again on the next read.
            if (this._pontosporteiro == null) return this._pontosporteiro = AcessoPontoList.SelectPontosByPorteiroPosto(this.Database,this);
            else return this._pontosporteiro;
        }
        public void RefreshPontosPorteiro()
        {
            this._pontosporteiro = null;
        }
        /// <summary>
        /// PontosRefeitorio comes from RefeitorioList.GetRefeitorioByPosto, while Refeitorios comes
        /// from ConfigRefeitorioPostoLocalList; they are separate caches with separate refresh
        /// methods.
        /// </summary>
        RefeitorioList _pontosrefeitorio = null;
        public RefeitorioList PontosRefeitorio
        {
            get { return this.GetPontosRefeitorio(); }
        }
        RefeitorioList GetPontosRefeitorio()
        {
            if (this._pontosrefeitorio == null) return this._pontosrefeitorio = RefeitorioList.GetRefeitorioByPosto(this);
            else return this._pontosrefeitorio;
        }
        public void RefreshPontosRefeitorio()
        {
            this._pontosrefeitorio = null;
        }

        RefeitorioList _refeitorios = null;
        public RefeitorioList Refeitorios
        {
            get { return this.GetRefeitorios(); }
        }
        RefeitorioList GetRefeitorios()
        {
            if (this._refeitorios == null) return this._refeitorios = ConfigRefeitorioPostoLocalList.GetRefeitorioByPosto(this);
            else return this._refeitorios;
        }
        public void RefreshRefeitorios()
        {
            this._refeitorios = null;
        }
     
        #endregion Properties
        
        #region Methods
       
        #region Tests
          
        #endregion Tests
        #region Clone

        /// <summary>
        /// Shallow copy: the clone shares the cached lists, lazies, extra-data record and
        /// code-table row with this instance, so a change through one is seen by the other.
        /// </summary>
        public Posto Clone()
		{
			return (Posto)this.MemberwiseClone();
		}

		/// <summary>
		/// Equality is by PostoID only, so two unsaved workstations (both 0) compare equal; this
		/// overload does not replace object.Equals.
		/// </summary>
		public bool Equals(Posto lanc)
		{
			if (lanc == null) return false;

			return (lanc.PostoID == this.PostoID);
		}

		#endregion Clone
		#region ToString
		
		public override string ToString()
		{
			return this.Nome;
		}
        #endregion
        #region DB Updates
        /// <summary>
        /// Returns false without writing when validation fails, and Error then holds the reason.
        /// </summary>
        public override bool Update()
        {
            if (!this.CanUpdate()) return false;

            bool ret = false;

            // A workstation saved without an establishment receives
            // Establecimento.GetDefaultEntidade() before the row is written.
            if (this.refEstablecimento == 0) this.refEstablecimento = Establecimento.GetDefaultEntidade();			
			
			ret = base.UpdateRow();

            // Update also carries soft deletion: when the written row is marked Deleted, POS pages
            // and the UpdatePostos entry are removed just as in Delete.
            if (ret && this.deleted == Deleteds.Deleted) 
            {
                this.RemovePaginaPOS();
                this.RemoveUpdatePostos();
            }
            // The extra-data record is saved only after a successful row write.
            if (ret) this.PostoDadosExtra.InsertorUpdate();

            // Runs after every update that passed validation, whether or not UpdateRow succeeded.
            QuabeLor.Business.Planos.Plano.AcrescentaPlanoCaixa(this);          
            
            return ret;
        }
        /// <summary>
        /// Unlike Update, Insert does not call CanUpdate, so name and IP uniqueness are not checked
        /// on this path; base.Insert's result becomes PostoID through the ID property.
        /// </summary>
        public override long Insert()
        {
            if (this.refEstablecimento == 0) this.refEstablecimento = Establecimento.GetDefaultEntidade();	
		            
			this.ID = base.Insert();
            if (this.ID > 0)
            {
                // The extra record may have been loaded while ID was still 0, so it is pointed at
                // the new ID before it is saved; a result of 0 or less skips this, but
                // AcrescentaPlanoCaixa still runs and that value is returned.
                this.PostoDadosExtra.refPosto = this.ID;
                this.PostoDadosExtra.InsertorUpdate();
            }

            QuabeLor.Business.Planos.Plano.AcrescentaPlanoCaixa(this);
            
            return this.ID;
        }
        /// <summary>
        /// Soft delete: the row stays in the table and is rewritten with deleted set to Deleted.
        /// </summary>
        public override bool Delete()
        {
            bool ret = false;

            if (!this.CanDelete()) return false;


            // Every PlanoCaixa parameter is loaded and filtered here by refPosto; each non-empty
            // value for this workstation is a plan ID that is loaded and deleted. CanDelete has
            // already parsed the same values with long.Parse, so a non-numeric value fails there
            // first.
            string strchave = "PlanoCaixa";
            QuabeLor.BusinessLayer.Config.ConfigParamList configparamlist = new QuabeLor.BusinessLayer.Config.ConfigParamList(Sige3AppBase.Database);
            configparamlist.SelectByChave(strchave);
            for (int i = 0; i < configparamlist.Count; i++)
            {
                if (configparamlist[i].refPosto == this.ID && !String.IsNullOrEmpty(configparamlist[i].Valor))
                {
                    QuabeLor.Business.Planos.Plano plano = new QuabeLor.Business.Planos.Plano(Sige3AppBase.Database);
                    plano.Select(long.Parse(configparamlist[i].Valor));
                    plano.Delete();
                }
            }

            // The workstation's config parameters are removed by PostoID only after the plan IDs
            // have been read from them.
            this.Database.PropertiesProvider.CorConfigParam_DeleteByPosto(this.PostoID);

            // Writes through UpdateRow directly rather than Update, so CanUpdate, the extra-data
            // save and AcrescentaPlanoCaixa do not run.
            this.deleted = Deleteds.Deleted;
			ret = base.UpdateRow();

            if (ret) 
            {
                this.RemovePaginaPOS();
                this.RemoveUpdatePostos();
            }

            return ret;
        }

        /// <summary>
        /// Soft-deletes each POS page selected for this workstation, one Update call per page.
        /// </summary>
        private void RemovePaginaPOS()
        {
            QuabeLor.Business.SIGE3.POS.Paginas.POSPaginaPostoList pospaginapostolist = new QuabeLor.Business.SIGE3.POS.Paginas.POSPaginaPostoList(this.Database);
            pospaginapostolist.SelectByPosto(this);
            for (int i = 0; i < pospaginapostolist.Count; i++)
            {
                pospaginapostolist[i].deleted = Deleteds.Deleted;
                pospaginapostolist[i].Update();
            }

        }
        /// <summary>
        /// Deletes the UpdatePostos entry that GetByPosto returns for this workstation.
        /// </summary>
        private void RemoveUpdatePostos()
        {
            QuabeLor.Business.NotasFaltas.UpdatePostos updatepost = QuabeLor.Business.NotasFaltas.UpdatePostos.GetByPosto(this);
            updatepost.Delete();
        }
        #endregion
        #region Validate

        #region ErrorMessage
        /// <summary>
        /// Message for the current Error; the overload maps each code to a resource string and
        /// returns an empty string for none or any code without a case.
        /// </summary>
        public override string ErrorMsg()
		{
			return this.ErrorMsg(this.Error);
		}
		public string ErrorMsg(Errors error)
		{
			switch (error)
			{
				case Errors.NomeNull:
					return QuabeLor.Strings.MioResources.O_nome_nao_pode_ser_vazio;
                case Errors.InvalidIP:
                    return QuabeLor.Strings.MioResources.IPInvalido;
                case Errors.AplicacoesNotNull :
                    return QuabeLor.Strings.MioResources.PostoComAplicacoesConfiguradasEliminePrimeiro;
                case Errors.HardWareNotNull:
                    return QuabeLor.Strings.MioResources.PostoComHardwareConfiguradoEliminePrimeiro;
                case Errors.NomeNotUnic:
                    return QuabeLor.Strings.MioResources.Já_existe_um_posto_com_esse_nome;
                case Errors.IPNotUnic:
                    return QuabeLor.Strings.MioResources.Já_existe_um_posto_com_esse_IP;
                case Errors.CodigoExists:
                    return QuabeLor.Strings.MioResources.Já_existe_um_terceiro_com_esse_código;
                // This error only records that PostoDadosExtra.CanUpdate failed, so the message
                // comes from the extra-data record.
                case Errors.ErroDadosExtra:
                    return this.PostoDadosExtra.ErrorMsg();
                case Errors.TemMovimentos:
                    // Two resource sentences joined by CRLF, each ending with a period.
                    return QuabeLor.Strings.MioResources.PostoComMovimentosNoCaixa + ".\r\n" + QuabeLor.Strings.MioResources.EliminarPrimeiroParametroDeCaixaDoPosto+".";
                case Errors.PostoComSaldo:
                    return QuabeLor.Strings.MioResources.Saldo_diferente_de_zero;
                case Errors.TemDocumentos:
                    return QuabeLor.Strings.MioResources.PostoComDocumentosEmitidos;
			}
			return "";
		}
		public override bool NoError
		{
			get { return this.Error == Errors.none; }
		}

        /// <summary>
        /// Each check runs only while no error is set, so Error holds the first failure in this
        /// order: empty name, invalid IP, duplicate name, duplicate IP, extra data. The uniqueness
        /// queries run only after the name and IP checks pass.
        /// </summary>
        public override bool CanUpdate()
        {
            this.Error = Errors.none;


            if (this.NoError && this.Nome.Length == 0) this.Error = Errors.NomeNull;
            if (this.NoError && !Validate.IsMachineIP(this.IP)) this.Error = Errors.InvalidIP;
            if (this.NoError && !this.NomeUnico()) this.Error = Errors.NomeNotUnic;
            if (this.NoError && !this.IPUnico()) this.Error = Errors.IPNotUnic;

            if (this.NoError && !this.PostoDadosExtra.CanUpdate()) this.Error = Errors.ErroDadosExtra;

            return this.NoError;
        }

        /// <summary>
        /// Unique when no workstation has this name, or exactly one has it and it is this one. For
        /// example, PostoID 5 keeping a name held only by 5 passes, a name held by 7 fails, and a
        /// new workstation (PostoID 0) fails on any match. In design mode PostoList.SelectByNome
        /// loads nothing, so this returns true.
        /// </summary>
        public bool NomeUnico()
        {
            PostoList pl = new PostoList(this.Database);
            pl.SelectByNome(this.Nome);

            return (pl.Count == 0 || (pl.Count == 1 && pl[0].PostoID == this.PostoID));
        }
        /// <summary>
        /// Same rule as NomeUnico, applied to the IP.
        /// </summary>
        public bool IPUnico()
        {
            PostoList pl = new PostoList(this.Database);
            pl.SelectByIP(this.IP);

            return (pl.Count == 0 || (pl.Count == 1 && pl[0].PostoID == this.PostoID));
        }

        /// <summary>
        /// Checks stop at the first failure in this order: issued documents, hardware,
        /// applications, then cash movements on this workstation's PlanoCaixa plans.
        /// </summary>
        public override bool CanDelete()
        {
            this.Error = Errors.none;

            if (this.NoError) 
            {
                // A null count means no documents; the (int) unboxing requires the provider to
                // return a boxed int.
                object objdoccount = this.Database.PropertiesProvider.PostoDocumentosCount(this.PostoID);
                if (objdoccount != null && (int)objdoccount > 0)
                {
                    this.Error = Errors.TemDocumentos;
                }
            }

             // Uses the cached Hardware and Aplicacoes lists, so entries removed after those lists
             // were loaded still block deletion until RefreshHardware or AplicacoesRefresh is
             // called.
             if (this.NoError && this.Hardware.Count > 0) this.Error = Errors.HardWareNotNull;
             if (this.NoError && this.Aplicacoes.Count > 0) this.Error = Errors.AplicacoesNotNull;
             if (this.NoError)
             {
                 string strchave = "PlanoCaixa";
                 QuabeLor.BusinessLayer.Config.ConfigParamList configparamlist = new QuabeLor.BusinessLayer.Config.ConfigParamList(Sige3AppBase.Database);
                 configparamlist.SelectByChave(strchave);
                 for (int i = 0; i < configparamlist.Count; i++)
                 {
                     if (configparamlist[i].refPosto == this.ID && !String.IsNullOrEmpty(configparamlist[i].Valor))
                     {
                         // Counts the movements of each plan ID stored for this workstation and
                         // stops at the first plan that has any.
                         object movimentos = this.Database.PropertiesProvider.PostoMovimentosCount(long.Parse(configparamlist[i].Valor));
                         if (movimentos != null && (int)movimentos > 0)
                         {
                             this.Error = Errors.TemMovimentos;
                             break;
                         }
                     }
                 }
             }

            return this.NoError;
        }
       
        #endregion
        #endregion Validate
        #region Static Methods
        public static Posto GetByNome(Sige3Database db, string nome)
        {
            // Returns the cached workstation when its name matches; call SetNULL to force a new
            // lookup.
            if (_posto != null && _posto.Nome == nome) return _posto;

            // On a cache miss the name is queried; when several workstations share it, the first
            // row is returned and cached, and no match returns null and leaves the cache
            // unchanged.
            PostoList pl = new PostoList(db);
            pl.SelectByNome(nome);

            if (pl.Count == 0) return null;

            Posto._posto = pl[0];
            return Posto._posto;
        }
        /// <summary>
        /// Always queries and never reads the cache, but overwrites _posto with its result, so a
        /// later GetByNome with that workstation's name returns this same instance.
        /// </summary>
        public static Posto GetByIP(Sige3Database db, string ip)
        {
            
           PostoList pl = new PostoList(db);
           pl.SelectByIP(ip);

           if (pl.Count == 0) return null;

           Posto._posto = pl[0];
            return Posto._posto;
        }

        public static void SetNULL()
        {
            _posto = null;
        }

        /// <summary>
        /// Loads every workstation and returns the first whose name matches host through
        /// MioCompare.String or whose IP equals host exactly; the _posto cache is neither read nor
        /// changed.
        /// </summary>
        public static Posto GetByHost(Sige3Database db, string host)
        {
            PostoList pl = new PostoList(db);
            pl.SelectAll();
            int index = pl.IndexOfHost(host);

            if (index == -1) return null;
            return pl[index];
        }
        /// <summary>
        /// Goes through GetByNome and so through the shared cache; when the host name cannot be
        /// read, the lookup uses an empty name.
        /// </summary>
        public static Posto GetThisPC(Sige3Database db)
        {
            return Posto.GetByNome(db, GetThisHostName());
        }
        /// <summary>
        /// Logs the error and returns an empty string when Dns.GetHostName throws.
        /// </summary>
        public static String GetThisHostName()
        {
            try
            {
                return System.Net.Dns.GetHostName();
            }
            catch (Exception ex)
            {
                QuabeLor.LogWriter.WriteError("Posto.GetThisHostName", ex);
            }

            return "";
        }

        /// <summary>
        /// Returns the first address DNS lists for the name, which may be IPv4 or IPv6; any
        /// exception or an empty list gives an empty string.
        /// </summary>
        public static string GetIpByMachineName(string MachineName)
        {
            try
            {
                IPHostEntry host = Dns.GetHostEntry(MachineName);

                if (host != null && host.AddressList.Length > 0)
                {
                    return host.AddressList[0].ToString();
                }

                return "";
            }
            catch { }

            return "";
        }

        public static Posto GetByID(Sige3Database db, long ID)
        {
            return Posto.Select(db, ID);;
        }

        /// <summary>
        /// Returns null when the instance Select finds no row for the ID.
        /// </summary>
        public static Posto Select(Sige3Database db, long ID)
        {            
            Posto pl = new Posto(db);
            if (!pl.Select(ID)) pl = null;
            return pl;
        }
        #endregion Static Methods
        #region Interface
        /// <summary>
        /// Gives generic code a PostoList bound to this workstation's database.
        /// </summary>
        public override IDBEntityListBase GetListInstance()
        {
            return new PostoList(this.Database);
        }
        public override string DisplayName
        {
            get
            {
                return this.Nome;
            }
        }
        #endregion Interface
        #region Internal and Private
        /// <summary>
        /// Creates and inserts a workstation for this machine: name from the DNS host name, IP from
        /// resolving that name, and warehouse set to the default one when it exists. Insert does
        /// not validate, and the object is returned whatever ID it received, without touching the
        /// _posto cache.
        /// </summary>
        internal static Posto SetThisPC(Sige3Database db)
        {
            Posto result = new Posto(db);
            result.Nome = GetThisHostName();
            result.IP = GetIpByMachineName(result.Nome);

            Armazem armazemdefault = ArmazemList.GetDefault();
            if (armazemdefault != null) result.refArmazem = armazemdefault.ID;
            
            result.Insert();

            return result;
        }
        
        /// <summary>
        /// Builds "Sala: A" for one room or "Salas: A, B" for several from resource labels, and
        /// returns an empty string when there are no rooms. The room list is loaded once into
        /// _salalist from the application database and is not refreshed here.
        /// </summary>
        public string GetSalasNome()
        {
            String result = "";

            if (this._salalist == null)
            {
                this._salalist = new PostoSalaList(Sige3.Business.Sige3AppBase.Database);
                this._salalist.SelectRowByPosto(this.ID);
            }
            if (this._salalist.Count == 0) return "";

            if (this._salalist.Count > 1) result += Strings.MioResources.Salas + ": ";
            else result += Strings.MioResources.Sala + ": ";

            for (int i = 0; i < this._salalist.Count; i++)
            {
                if (i != 0) result += ", ";
                result += this._salalist[i].SalaNome;
            }
            return result;
        }
        /// <summary>
        /// Same format as GetSalasNome over the cached gate points, for example "Saidas: X, Y" with
        /// resource labels.
        /// </summary>
        public string GetSaidasNome()
        {
            String result = "";

            if (this.PontosPorteiro.Count == 0) return "";

            if (this.PontosPorteiro.Count > 1) result += Strings.MioResources.Saidas + ": ";
            else result += Strings.MioResources.Saida + ": ";

            for (int i = 0; i < this.PontosPorteiro.Count; i++)
            {
                if (i != 0) result += ", ";
                result += this.PontosPorteiro[i].Nome;
            }
            return result;
        }

        /// <summary>
        /// Reads the PlanoCaixa parameter through ConfigParam.GetAllPorPosto and loads the plan
        /// whose ID is the parameter's long value; returns null when no parameter is found.
        /// </summary>
        public QuabeLor.Business.Planos.Plano GetPlanoCaixa()
        {            
            QuabeLor.BusinessLayer.Config.ConfigParam param = QuabeLor.BusinessLayer.Config.ConfigParam.GetAllPorPosto("PlanoCaixa", this);
            if (param != null)
                return QuabeLor.Business.Planos.Plano.GetByID(Sige3AppBase.Database, param.AsLong);
            return null;          
        }

        /// <summary>
        /// Returns false without closing when CarregamentoSocial is set; each later failure is
        /// logged and also returns false.
        /// </summary>
        public bool FecharCaixaAuto(DateTime data)
        {
            if (MioApplication.SIGE.Sistema.Params.CarregamentoSocial) return false;

            QuabeLor.BusinessLayer.Config.ConfigParamList param = new QuabeLor.BusinessLayer.Config.ConfigParamList(Sige3AppBase.Database);
            param.SelectByChave("PlanoCaixa");
            
            // A parameter for this workstation wins, and the one with refPosto 0 serves as a
            // shared default. For example, with parameters for 0 and 3, workstation 3 uses its own
            // and workstation 8 uses the refPosto 0 one.
            QuabeLor.BusinessLayer.Config.ConfigParam par = param.Find(p=>p.refPosto == this.ID);
            if (par == null) par = param.Find(p=>p.refPosto == 0);
                        
            if (par == null) 
            {
                QuabeLor.Applications.MioApplicationBase.Log("Fecho caixa automáticor erro : sem parametro");
                return false;
            }

            if(String.IsNullOrEmpty(par.Valor))
            {
                QuabeLor.Applications.MioApplicationBase.Log("Fecho caixa automáticor erro : valor 0");
                return false;
            }
            long refPlanoCaixa = 0;
            // TryParse leaves 0 when the value is not numeric, so the plan is then looked up with
            // ID 0.
            long.TryParse(par.Valor, out refPlanoCaixa);

            Business.Planos.Plano pl = Business.Planos.Plano.GetByID(Sige3AppBase.Database, refPlanoCaixa);
            if (pl == null)
            {
                QuabeLor.Applications.MioApplicationBase.Log("Fecho caixa automáticor erro : sem caixa");
                return false;
            }

            //posto modo pos
            QuabeLor.BusinessLayer.Config.ConfigParamList posconfigs = new QuabeLor.BusinessLayer.Config.ConfigParamList(Sige3AppBase.Database);
            posconfigs.SelectAll();
            QuabeLor.Business.Config.Aplicacoes.Aplicacao posapp = QuabeLor.Business.Config.Aplicacoes.AplicacaoList.GetByTipo(Sige3.Business.Sige3AppBase.Database, QuabeLor.Types.Enums2.AplicacaoTipos.POS);
            // Simple POS mode applies when, among all config parameters, one exists for this
            // workstation and the POS application with key POSModoInicial and the Simples mode
            // value; a non-negative index means such a parameter was found.
            bool poscaixamodotrabalho = posconfigs.IndexOfChavePostoApp(this, posapp, Business.Config.Constants.POSMODOINICIAL, ((int)Business.Config.Posconfigs.POSMODOTrabalhoTypes.Simples).ToString()) >= 0;


            // Executa receives the plan, its current Saldo, the application's current time, the
            // logged operator, the simple-mode flag and this workstation; a result with Ok false
            // is logged with its Result.
            Business.Documentos.FechosCaixa.FechoCaixaResult fecho = Business.Documentos.FechosCaixa.FechoCaixa.Executa(true, pl, 0, pl.Saldo, Sige3AppBase.Now, MioApplication.Operador, null, poscaixamodotrabalho, "", this);
            if (fecho.Ok == false) 
            {
                QuabeLor.Applications.MioApplicationBase.Log("Fecho caixa automáticor erro : " + fecho.Result.ToString());
                return false;
            }

            return true;
        }
        #endregion Internal and Private
        #endregion Methods
    }
}
