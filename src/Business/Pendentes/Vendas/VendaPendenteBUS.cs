/*
 * Defines a pending bus-pass sale, which ties a user, a document line and a bus zone to an allowed
 * period and quantity, with display strings for each. The user, line and zone objects load lazily
 * from their reference IDs. Each cache is dropped when its reference changes, so a reassigned ID
 * reloads on the next read. CanUpdate rejects active start and end dates that compare out of
 * order. RedirectEntregas pulls deliveries from other sales with the same user, zone and dates
 * into this record, up to its quantity, and deletes each sale it fully drains.
 */
using System.Data;
using QuabeLor;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.VendasPendentes;
using QuabeLor.Business.VendasPendentes;
using QuabeLor.Business.VendasPendentes.Data;
using QuabeLor.Strings;

using QuabeLor.Business.Documentos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Autocarros;
using QuabeLor.Sige3;


namespace QuabeLor.Business.Pendentes.Vendas
{
    /// <summary>
    /// Business Class
    /// </summary>
    public class VendaPendenteBUS : tblVendaPendenteBUS, ItblVendaPendenteBUS
    {

        /// <summary>
        /// Cache for the Utilizador property, cleared by the refUtilizador setter.
        /// </summary>
        private Utilizador _Utilizador;

        private VendaPendenteBUSBusiness _business;

        VendaPendenteEntregaBUSList _entregas;

        private int _prioridade = 0;

        private DocumentoLinha _DocumentoLinha;

        private QuabeLor.Business.Autocarros.BusZona _BusZona;

        public VendaPendenteBUS.Errors Error;

        public VendaPendenteBUS(Sige3Database db)
            : base(db)
        {
            this.deleted = Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
            this.refDocumentoLinha = 0;
            this.Quant = 0;

        }
        #region ItblVendaPendenteBUS Members



        /// <summary>
        /// Reads from the cache and loads by refUtilizador when the cache is empty. If the lookup
        /// yields null, nothing is cached and every read queries again. Setting a user assigns
        /// refUtilizador, or 0 for null, and that override clears the cache.
        /// </summary>
        public Utilizador Utilizador
        {
            get
            {
                if (_Utilizador == null)
                    _Utilizador = Utilizador.GetByID(this.Database, this.refUtilizador);
                return _Utilizador;
            }
            set
            {
                if (value == null) 
                    refUtilizador = 0; 
                else 
                    refUtilizador = value.ID;
            }
        }
        public string UtilizadorNome
        {
            get { return (Utilizador != null) ? Utilizador.NomeCompleto : ""; }
        }

        public override long refUtilizador
        {
            get
            {
                return base.refUtilizador;
            }
            set
            {
                base.refUtilizador = value;
                // Dropping the cached user keeps Utilizador in step with the ID, even when the ID
                // is set directly instead of through Utilizador.
                _Utilizador = null;
            }
        }



        #endregion
        #region -- Business Methods ------------

        public VendaPendenteBUSBusinessBase GetBusiness()
        {
            if (_business == null)
                _business = new VendaPendenteBUSBusiness(this);
            return _business;
        }

        #endregion -----------------------------


        #region -- Custom Fields ---------------

        public VendaPendenteEntregaBUSList Entregas
        {
            get { return GetEntregas(); }
        }
        private VendaPendenteEntregaBUSList GetEntregas()
        {
            if (_entregas != null)
                return _entregas;

            _entregas = VendaPendenteEntregaBUSList.GetByVendaPendenteBUS(this);
            return _entregas;
        }


        public int Prioridade
        {
            get { return _prioridade; }
            set { _prioridade = value; }
        }
        /// <summary>
        /// Follows the same lazy pattern as Utilizador: cached by refDocumentoLinha, cleared by
        /// that property's setter, and set to ID 0 when given null.
        /// </summary>
        public DocumentoLinha DocumentoLinha
        {
            get
            {
                if (_DocumentoLinha == null)
                    _DocumentoLinha = DocumentoLinha.GetByID(this.Database, this.refDocumentoLinha);
                return _DocumentoLinha;
            }
            set
            {
                if (value == null) 
                    refDocumentoLinha = 0; 
                else 
                    refDocumentoLinha = value.ID;
            }
        }
        public string DocumentoLinhaNome
        {
            get { return (DocumentoLinha != null) ? DocumentoLinha.Descricao : ""; }
        }

        public override long refDocumentoLinha
        {
            get
            {
                return base.refDocumentoLinha;
            }
            set
            {
                base.refDocumentoLinha = value;
                _DocumentoLinha = null;
            }
        }
        /// <summary>
        /// Follows the same lazy pattern, keyed on refBusZona and cleared by its setter.
        /// </summary>
        public QuabeLor.Business.Autocarros.BusZona BusZona
        {
            get
            {
                if (_BusZona == null)
                    _BusZona = QuabeLor.Business.Autocarros.BusZona.GetByID(this.Database, this.refBusZona);
                return _BusZona;
            }
            set
            {
                if (value == null) 
                    refBusZona = 0; 
                else 
                    refBusZona = value.ID;
            }
        }
        public string BusZonaNome
        {
            get { return (BusZona != null) ? BusZona.Designacao : ""; }
        }

        public override long refBusZona
        {
            get
            {
                return base.refBusZona;
            }
            set
            {
                base.refBusZona = value;
                _BusZona = null;
            }
        }
        public string NomeProduto
        {
            get { return GetNomeProduto(); }
        }
        /// <summary>
        /// Uses the product of the linked document line first. With no line, or a line without a
        /// product, it falls back to the pass product in the application's bus parameters. It
        /// returns an empty string when that is unset too.
        /// </summary>
        private string GetNomeProduto()
        {
            if (this.DocumentoLinha != null && DocumentoLinha.Produto != null)
                return DocumentoLinha.Produto.Descricao;
            else if (MioApplication.SIGE.Autocarro.Params.ProdutoPasse != null)
                return MioApplication.SIGE.Autocarro.Params.ProdutoPasse.Descricao;
            return "";
        }

        /// <summary>
        /// An inactive limit shows the open-ended text from MioResources, so the stored date is not
        /// displayed.
        /// </summary>
        public string InicioStr
        {
            get
            {
                if (InicioActivo)
                    return MioConv.DateToStr(this.Inicio);
				return MioResources.SemLimite;
            }
        }
        public string FimStr
        {
            get
            {
                if (FimActivo)
                    return MioConv.DateToStr(this.Fim);
                return MioResources.SemLimite;
            }
        }
        /// <summary>
        /// QuantInfinta takes precedence: when it is set, the unlimited text is shown whatever
        /// Quant holds.
        /// </summary>
        public string Quantidade
        {
            get
            {
                if (!this.QuantInfinta)
                    return MioConv.ToStr(this.Quant);
                return MioResources.SemLimite;
            }
        }
        public string QuantidadeUsada
        {
            get { return getQuantidadeUsada(); }
        }

        /// <summary>
        /// Runs a new query on every read instead of using the cached Entregas, so deliveries
        /// stored after this object was loaded are counted. Example: deliveries of 2 and 3.5 sum to
        /// 5.5 before conversion to text.
        /// </summary>
        private string getQuantidadeUsada()
        {
            double quant = 0;
            VendaPendenteEntregaBUSList entregas = new VendaPendenteEntregaBUSList(this.Database);
            entregas.SelectByVendaPendenteBUS(this);
            for (int i = 0; i < entregas.Count; i++)
            {
                quant += entregas[i].Quant;
            }
            return MioConv.ToStr(quant);
        }
        public string ZonaCompra
        {
            get { return this.getZonaCompra(); }
        }

        /// <summary>
        /// BusZona.GetByID always gives a zone, an empty one when the reference finds no record, so
        /// an unknown zone reads as "".
        /// </summary>
        private string getZonaCompra()
        {
            return this.BusZona.ToString();
        }


        #endregion -- Custom Fields ---------------		
        #region -- Copy methods ---------------		
        public VendaPendenteBUS Clone()
        {
            // Shallow copy: the clone shares the cached user, line, zone, business wrapper and
            // delivery list.
            return (VendaPendenteBUS)this.MemberwiseClone();
        }

        public bool Equals(VendaPendenteBUS obj)
        {
            if (obj == null) return false;
            // Equality depends on ID alone.
            return (obj.ID == this.ID);
        }
        #endregion

        #region -- Update/Insert Errors ---------------
        public enum Errors
        {
            none, DataInicioMaiorFim

        }


        public override string ErrorMsg()
        {
            return this.ErrorMsg(this.Error);
        }

        public string ErrorMsg(VendaPendenteBUS.Errors error)
        {
            switch (error)
            {
                case VendaPendenteBUS.Errors.none:
                    return "";
                case VendaPendenteBUS.Errors.DataInicioMaiorFim:
                    return MioResources.DataInicioSuperiorAFim;

            }
            return "";
        }

        public override bool NoError
        {
            get { return this.Error == VendaPendenteBUS.Errors.none; }

        }
        #endregion
        #region -- Validate methods -------------
        public override bool CanUpdate()
        {
            Error = VendaPendenteBUS.Errors.none;

            // The date check runs only when both limits are active. With either end open, any
            // stored dates pass.
            if (NoError && InicioActivo && FimActivo && MioCompare.Dates(this.Inicio, this.Fim) < 0)
                Error = VendaPendenteBUS.Errors.DataInicioMaiorFim;
            return NoError;
        }

        /// <summary>
        /// No rule applies to deletion, so this always returns true.
        /// </summary>
        public override bool CanDelete()
        {
            Error = VendaPendenteBUS.Errors.none;

            return NoError;
        }
        #endregion -------------------------------
        #region -- Select and Search methods ---------------
        /// <summary>
        /// Returns null, not an empty object, when no row matches ID.
        /// </summary>
        internal static VendaPendenteBUS GetByID(Sige3Database db, long ID)
        {
            VendaPendenteBUS b = new VendaPendenteBUS(db);
            if (!b.Select(ID)) b = null;
            return b;
        }

        /// <summary>
        /// Candidate sales come from the application-wide database, filtered by this record's user,
        /// zone and dates. They are drained in the order the query returns them. quant is a local
        /// copy, so this record's own Quant is unchanged, and the loop stops once quant reaches 0.
        /// </summary>
        public void RedirectEntregas()
        {
            VendaBUSList vendasOther = new VendaBUSList(Sige3AppBase.Database);
            vendasOther.SelectByUtilizadorRedirect(this.refUtilizador, this.refBusZona, this.Inicio, this.Fim);
            double quant = this.Quant;
            for (int i = 0; i < vendasOther.Count; i++)
            {
                if (quant == 0)
                    return;
                RedirectEntregas(vendasOther[i], ref quant);
            }
        }
        /// <summary>
        /// Walks the sale's deliveries in order and re-points each one that fits in the remaining
        /// quant from the sale to this record. A delivery larger than the remainder is skipped, but
        /// later smaller ones can still move. Example: quant 5 with deliveries 2, 4 and 3: 2 moves
        /// leaving 3, 4 is skipped, 3 moves leaving 0, so 2 of 3 are moved. Only a successful
        /// Update reduces quant and counts as moved.
        /// </summary>
        private void RedirectEntregas(VendaBUS v, ref double quant)
        {
            int moved = 0;
            for (int i = 0; i < v.Entregas.Count; i++)
            {
                if (quant == 0)
                    return;
                if (v.Entregas[i].Quant <= quant)
                {
                    v.Entregas[i].refVendaPendenteBUS = this.ID;
                    v.Entregas[i].refVendaBUS = 0;
                    if (v.Entregas[i].Update())
                    {
                        quant -= v.Entregas[i].Quant;
                        moved++;
                    }
                }
            }
            // The sale is marked deleted only when this call moves all of its deliveries.
            // A sale that was only partly drained stays in place.
            if (moved > 0 && moved == v.Entregas.Count)
            {
                v.deleted = Deleteds.Deleted;
                v.Update();
            }
        }

        #endregion // -- Find Functions ----

        #region -- Static Methods -------


        #endregion

        #region -- Overrides --------

        /// <summary>
        /// Supplies a list of this type bound to the same database.
        /// </summary>
        public override IDBEntityListBase GetListInstance()
        {
            return new VendaPendenteBUSList(this.Database) ;
        }
		
		public override string DisplayName
        {
            get { return ""; }
        }
        #endregion //  Overrides
	}
}
