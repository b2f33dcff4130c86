/*
 * Represents a POS page: a named, coloured button page whose image, product entries, stations and
 * delivery points are loaded from the database by the page's ID on first read and then cached in
 * private fields. Each cached collection is rebuilt by one of the Update methods. These delete the
 * page's existing link rows, insert new ones against POSPaginaID and null the cache, so the next
 * property read reloads it. RefreshProdutos compares a stored timestamp with the database to
 * decide when the product cache is stale. Negative IDs name built-in pages that GetInicial returns
 * without a database lookup.
 */
using System;
using System.Linq;
using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.BusinessLayer.Config;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Images;
using System.Drawing;
using QuabeLor.Business.CAES;

namespace QuabeLor.Business.SIGE3.POS.Paginas
{
	public class POSPagina : corPOSPagina
	{        
        /// <summary>
        /// Display names for the built-in pages, read from the resource strings; each matches by
        /// name one of the negative IDs below.
        /// </summary>
        public static readonly string NomePaginaRefeicoes = QuabeLor.Strings.MioResources.Refeicoes;
        public static readonly string NomePaginaAutocarros = QuabeLor.Strings.MioResources.Autocarros;
        public static readonly string NomePaginaParquePos = QuabeLor.Strings.MioResources.ParquePosPago;
        public static readonly string NomePaginaParquePre = QuabeLor.Strings.MioResources.ParquePrePago;
        public static readonly string NomePaginaMenuEmentas = QuabeLor.Strings.MioResources.Menus;

        #region IDs
        /// <summary>
        /// A negative configured start page makes GetInicial return a bare page carrying one of
        /// these IDs, with no database query.
        /// </summary>
        public const long IDPaginaRefeicoes = -1;
        public const long IDPaginaAutocarros = -2;
        public const long IDPaginaParquePos = -3;
        public const long IDPaginaParquePre = -4;
        public const long IDPaginaMenuEmentas = -5;
        #endregion
		
		#region Variaveis

        private Images.Imagem _imagem;
		/// <summary>
		/// Sentinel meaning the products have never been refreshed; RefreshProdutos treats this
		/// exact value as a reason to reload.
		/// </summary>
		private DateTime LastUpdate = new DateTime(1800,1,1);
		private POSPaginaProdutoList _produtos = null;
        private CAE _CAE = null;
        private POSPaginaPostoList _postos = null;
        private POSPaginaPontoEntregaList _pontosEntrega = null;
		public Errors Error;

		#endregion
		
		#region Load / Save Functions

		/// <summary>
		/// Defaults for a new, unsaved page: not deleted, stamped with the current time, empty name
		/// and button text, green colour and no image (refImagem 0).
		/// </summary>
		public POSPagina(Sige3Database db) : base(db)
		{
			deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;           
            
            Nome = "";
            TextoBotao = "";
            Color = System.Drawing.Color.Green;
            refImagem = 0;  
		}

		#endregion
		
		#region Properties

        /// <summary>
        /// Hides the base integer colour. The base stores the ARGB value and this property converts
        /// it to and from System.Drawing.Color, so the alpha channel is kept.
        /// </summary>
        public System.Drawing.Color Color
        {
            get { return Color.FromArgb(base.Color); }
            set { base.Color = value.ToArgb(); }
        }


        public QuabeLor.Business.Images.Imagem Imagem
        {
            get { return GetImagem(); }
            set { SetImagem(value); }
        }
        /// <summary>
        /// Returns the cached image or loads it by refImagem. When Select fails the cache stays
        /// null, so every later read queries the database again.
        /// </summary>
        private QuabeLor.Business.Images.Imagem GetImagem()
        {
            if (_imagem != null)
                return _imagem;

            _imagem = new QuabeLor.Business.Images.Imagem(Database);
            if (!_imagem.Select(this.refImagem))
                _imagem = null;
            
            return _imagem;
        }
        /// <summary>
        /// Only the ID is stored. Because the refImagem setter clears the cache, reading Imagem
        /// afterwards reloads the image from the database rather than returning the assigned
        /// object.
        /// </summary>
        private void SetImagem(QuabeLor.Business.Images.Imagem value)
        {
            if (value == null)
                refImagem = 0;
            else
                refImagem = value.ImagemID;
        }

        /// <summary>
        /// Any change to the image reference drops the cached image, so it cannot drift out of step
        /// with the ID.
        /// </summary>
        public override long refImagem
        {
            get { return base.refImagem; }
            set
            {
                base.refImagem = value;
                _imagem = null;
            }
        }

        public Bitmap ImagemBmp
        {
            get { return GetImagemBmp(); }
        }
        /// <summary>
        /// Reads Imagem twice, but once an image has loaded the second read is served from the
        /// cache.
        /// </summary>
        private Bitmap GetImagemBmp()
        {
            if (Imagem == null)
                return null;
            
            return Imagem.Image;
        }

        /// <summary>
        /// The timestamp is taken before the database is asked, so a change made while the check
        /// runs falls after LastUpdate and is seen on the next call. The cache is cleared on the
        /// first call and whenever PaginaHaveUpdates reports a change since the last refresh; the
        /// list then reloads lazily on the next Produtos read.
        /// </summary>
        public void RefreshProdutos()
        {
            DateTime now = Sige3AppBase.Now;

			if (this.LastUpdate == new DateTime(1800,1,1) || (bool)base.Database.PropertiesProvider.PaginaHaveUpdates(this.POSPaginaID,this.LastUpdate))
				_produtos = null;
				
			this.LastUpdate = now;
        }

		public POSPaginaProdutoList Produtos
		{
			get
			{
				return GetProdutos();
			}
		}
		/// <summary>
		/// Lazily loads the page's product rows. SelectByPOSPagina also fills each row's Produto,
		/// so the cached list comes with its products attached.
		/// </summary>
		private POSPaginaProdutoList GetProdutos()
		{
			if (_produtos != null)
				return _produtos;
				
			_produtos = new POSPaginaProdutoList(Database);
            _produtos.SelectByPOSPagina(this);
			return _produtos;
		}

		/// <summary>
		/// Deletes row by row from a fresh query rather than from the cache, so rows added since
		/// the cache was filled are removed too.
		/// </summary>
		private void DeleteAllProdutos()
		{
			POSPaginaProdutoList lista = new POSPaginaProdutoList(Database);
			lista.SelectByPOSPagina(this);
			
			for (int i=0; i<lista.Count; i++)
				lista[i].Delete();
		}
		/// <summary>
		/// Replaces the page's products: all existing rows are deleted, then each given row is
		/// re-pointed to this page and inserted, keeping whatever Ordem it already has. The
		/// caller's objects are changed in place.
		/// </summary>
		public void UpdateProdutos(POSPaginaProdutoList lista)
		{
			DeleteAllProdutos();
			
			for (int i=0; i < lista.Count; i++)
			{
				lista[i].refPOSPagina = this.POSPaginaID;
				lista[i].Insert();
			}

			_produtos = null;
		}
        /// <summary>
        /// Builds new rows from plain products, with Ordem taken from list position (the first
        /// product gets 0, the third gets 2), so the stored order follows the list.
        /// </summary>
        public void UpdateProdutos(ProdutoList lista)
        {
            DeleteAllProdutos();

            for (int i = 0; i < lista.Count; i++)
            {
                POSPaginaProduto pp = new POSPaginaProduto(Database);

                pp.refPOSPagina = this.POSPaginaID;
                pp.refProduto = lista[i].ProdutoID;
                pp.Ordem = i;
                pp.Insert();
            }

            _produtos = null;
        }
		/// <summary>
		/// Forces the next Produtos read to reload, skipping the timestamp check that
		/// RefreshProdutos does.
		/// </summary>
		public void ProdutosRefresh()
		{
			_produtos = null;
		}

        /// <summary>
        /// Loaded by refCAE on first read through the application-wide Sige3AppBase.Database, then
        /// cached from then on.
        /// </summary>
        public CAE CAE
        {
            get
            {
                if (_CAE != null)
                    return _CAE;

                _CAE = CAE.GetByID(Sige3AppBase.Database, this.refCAE);

                return _CAE;
            }
        }

        public POSPaginaPostoList Postos
        {
            get
            {
                return GetPostos();
            }
        }
        private POSPaginaPostoList GetPostos()
        {
            if (_postos != null)
                return _postos;

            _postos = new POSPaginaPostoList(Database);
            _postos.SelectByPOSPagina(this);
            return _postos;
        }

        private void DeleteAllPostos()
        {
            POSPaginaPostoList lista = new POSPaginaPostoList(Database);
            lista.SelectByPOSPagina(this);

            for (int i = 0; i < lista.Count; i++)
                lista[i].Delete();
        }
        public void UpdatePostos(POSPaginaPostoList lista)
        {
            DeleteAllPostos();

            for (int i = 0; i < lista.Count; i++)
            {
                lista[i].refPOSPagina = this.POSPaginaID;
                lista[i].Insert();
            }

            _postos = null;
        }
        /// <summary>
        /// Existing links are deleted first. InsertTemp is then called when POSPaginaID is 0, and
        /// POSPaginaID is read for each new row only after that call.
        /// </summary>
        public void UpdatePostos(QuabeLor.Business.Config.RedeSIGE.Postos.PostoList lista)
        {
            DeleteAllPostos();
            if (POSPaginaID == 0)
                InsertTemp();

            for (int i = 0; i < lista.Count; i++)
            {
                POSPaginaPosto p = new POSPaginaPosto(Database);
                p.refPOSPagina = this.POSPaginaID;
                p.refPosto = lista[i].PostoID;
                p.Insert();
            }

            _postos = null;
        }


        public POSPaginaPontoEntregaList PontosEntrega
        {
            get
            {
                return GetPontosEntrega();
            }
        }
        /// <summary>
        /// Unlike products and stations, this list is loaded through a static factory on the list
        /// type.
        /// </summary>
        private POSPaginaPontoEntregaList GetPontosEntrega()
        {
            if (_pontosEntrega != null)
                return _pontosEntrega;

            _pontosEntrega = POSPaginaPontoEntregaList.GetByPOSPagina(this);
            return _pontosEntrega;
        }

        private void DeleteAllPontosEntrega()
        {
            POSPaginaPontoEntregaList lista = POSPaginaPontoEntregaList.GetByPOSPagina(this);

            for (int i = 0; i < lista.Count; i++)
                lista[i].Delete();
        }
        public void UpdatePontosEntrega(POSPaginaPontoEntregaList lista)
        {
            DeleteAllPontosEntrega();

            for (int i = 0; i < lista.Count; i++)
            {
                lista[i].refPOSPagina = this.POSPaginaID;
                lista[i].Insert();
            }

            _pontosEntrega = null;
        }
        /// <summary>
        /// Same sequence as UpdatePostos with stations: clear, call InsertTemp if the page has no
        /// ID, then insert one link per delivery point ID.
        /// </summary>
        public void UpdatePontosEntrega(QuabeLor.Business.Config.PontoEntregaList lista)
        {
            DeleteAllPontosEntrega();
            if (POSPaginaID == 0)
                InsertTemp();

            for (int i = 0; i < lista.Count; i++)
            {
                POSPaginaPontoEntrega p = new POSPaginaPontoEntrega(Database);
                p.refPOSPagina = this.POSPaginaID;
                p.refPontoEntrega = lista[i].ID;
                p.Insert();
            }

            _pontosEntrega = null;
        }
		
		/// <summary>
		/// MemberwiseClone is shallow: the copy shares the cached image, lists and CAE objects with
		/// this page, and copies the Error value.
		/// </summary>
		public POSPagina Clone()
		{
			return (POSPagina)this.MemberwiseClone();
		}        
        
        #endregion
     
		#region Delete / Save Functions

        /// <summary>
        /// Station and product links are deleted through the cached lists, loading them first if
        /// needed. The page row itself is then only marked deleted and written back with UpdateRow,
        /// whose result is returned; the result is false if CanDelete refuses.
        /// </summary>
        public override bool Delete()
		{
           if (!CanDelete()) return false;
            
            this.Postos.DeleteAll();
            this.Produtos.DeleteAll();
            
            deleted = Deleteds.Deleted;
			return base.UpdateRow();
		}
		public override string ErrorMsg()
        {
			return ErrorMsg(Error);
		}
		/// <summary>
		/// Only NomeNull has a message; any other value gives an empty string.
		/// </summary>
		public string ErrorMsg(Errors error)
        {
			switch(error)
            {
                case Errors.NomeNull:
                    return QuabeLor.Strings.MioResources.ENecessarioPreencherNome;

				default:
                    break;
            }

			return "";
        }
        public override bool NoError 
        {
     		get { return Error == Errors.none; }
    	}
    	/// <summary>
    	/// Error is reset before checking, so a failure from an earlier call never lingers. A null
    	/// or empty Nome sets NomeNull, which ErrorMsg() then reports.
    	/// </summary>
    	public override bool CanUpdate() 
        {
			Error = Errors.none;

            if (NoError && string.IsNullOrEmpty(this.Nome)) Error = Errors.NomeNull;

			return NoError;
		}
		/// <summary>
		/// Always true, since Error is reset to none and nothing else sets it here.
		/// </summary>
		public override bool CanDelete() 
        {
			Error = Errors.none;

			return NoError;
		}
        /// <summary>
        /// Runs a new query on every call; returns null if Database is null, because GetByPOSPagina
        /// does so.
        /// </summary>
        public POSPaginaProdutoList GetPOSPaginaProdutoList()
        {
            return POSPaginaProdutoList.GetByPOSPagina(base.Database, this);
        }
        /// <summary>
        /// Returns Produto objects rather than link rows, from a new query on each call with no
        /// caching.
        /// </summary>
        public ProdutoList GetProdutoList()
        {
            ProdutoList l = new ProdutoList(base.Database);
            l.SelectByPOSPagina(this);
            return l;
        }
 		public override IDBEntityListBase GetListInstance()
		{
			return new POSPaginaList(this.Database);
		}
 		public override string DisplayName
		{
			get { return this.Nome; }
		}
		
		#endregion
		
		#region Types
		
		public enum Errors
		{
			none,
            NomeNull
		}
		
		#endregion

        #region Static Methods

        /// <summary>
        /// Uses the application-wide database; returns null when Select finds no row with that ID.
        /// </summary>
        public static POSPagina GetByID(long ID)
        {
            POSPagina p = new POSPagina(Sige3AppBase.Database);
            return p.Select(ID) ? p : null;
        }

        /// <summary>
        /// A negative PaginaInicial names a built-in page: a new page with only ID set is returned
        /// without a lookup, so Nome and the other fields keep the constructor defaults. Otherwise
        /// the page is loaded by ID and may be null.
        /// </summary>
        internal static POSPagina GetInicial()
        {
            if (ConfigParam.PaginaInicial.AsLong < 0)
            {
                POSPagina p = new POSPagina(Sige3AppBase.Database);
                p.ID = ConfigParam.PaginaInicial.AsLong;
                return p;
            }

            return GetByID(ConfigParam.PaginaInicial.AsLong);
        }
        #endregion

    }
}
