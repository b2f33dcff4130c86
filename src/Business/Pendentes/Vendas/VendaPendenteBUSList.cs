/*
 * Holds a list of pending bus sales selected by user, purchase, date, product type, document or
 * redirect criteria. It offers lookups by ID and by document line. Each public Select method first
 * discards the cached business wrapper so the next GetBusiness call builds one for the new
 * contents. AddCancel records cancellations for every pending sale on a document line and deletes
 * each one. GetByUser builds a user's list against the application database.
 */
using System;
using System.Collections.Generic;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.VendasPendentes;
using QuabeLor.Business.VendasPendentes;
using QuabeLor.Business.VendasPendentes.Data;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Autocarros;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Produtos;




namespace QuabeLor.Business.Pendentes.Vendas
{
    public class VendaPendenteBUSList : tblVendaPendenteBUSList<VendaPendenteBUS>, ItblVendaPendenteBUSList
    {
        private VendaPendenteBUSListBusiness _business = null;
        public VendaPendenteBUSList(Sige3Database db) : base(db)
        {

        }

        /// <summary>
        /// Supplies VendaPendenteBUS instances, bound to the given database, as this list's item
        /// type.
        /// </summary>
        protected override VendaPendenteBUS CreateItem(Sige3Database database)
        {
            return new VendaPendenteBUS(database);
        }
        

        

        #region -- Business Methods ------------

        /// <summary>
        /// Built lazily and kept until a Select method resets it.
        /// </summary>
        public VendaPendenteBUSListBusinessBase GetBusiness()
        {
            if (_business == null)
                _business = new VendaPendenteBUSListBusiness(this);
            return _business;
        }
        #endregion
        #region -- Custom Properties ---------------
        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }
        /// <summary>
        /// Builds a new list on every read by copying item references in index order, so changes to
        /// the returned list do not change this one.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> lst = new List<object>();
            for (int i = 0; i < this.Count; i++)
                lst.Add( this[i] );
            return lst;
        }

        #endregion
		#region -- Copy methods ---------------
        public VendaPendenteBUSList Clone()
        {
            // Shallow copy: fields holding objects, including the cached business wrapper, are
            // shared with the original.
            return (VendaPendenteBUSList)this.MemberwiseClone();
        }
        #endregion
        #region -- Contains methods ---------------
        public bool Contains(VendaPendenteBUS item)
        {
            return IndexOf(item) != -1;
        }

        #endregion
        #region -- Select methods -------

        public void SelectAll()
        {
            _business = null;
            base.SelectAll();
        }

        /// <summary>
        /// A null user leaves the list cleared, so the result is empty rather than an error.
        /// </summary>
        public void SelectByUtilizador(ItblUtilizador ut)
        {
            _business = null;
            this.Clear();
            if (ut == null)
                return;

            this.SelectRowByUtilizador(ut.ID);
        }
        public void SelectByUtilizadorComprada(ItblUtilizador ut)
        {
            _business = null;
            this.Clear();
            if (ut == null)
                return;
            this.SelectRowByUtilizadorComprada(ut.ID);
        }
        public void SelectByUtilizadorData(ItblUtilizador ut, DateTime data)
        {
            _business = null;
            this.Clear();
            if (ut == null)
                return;
            this.SelectRowByUtilizadorData(ut.ID, data);
        }
        /// <summary>
        /// The product type is passed to the query as its integer value.
        /// </summary>
        public void SelectRowByUtilizadorProdutoTipo(Utilizador ut, ProdutoTipos tipo)
        {
            _business = null;
            base.SelectRowByUtilizadorProdutoTipo(ut.ID, (int)tipo);
        }
        private void SelectByDocumento(long documentoid)
        {
            this.SelectRowByDocumento(documentoid);
        }


		#endregion 
        #region -- IndexOf methods -------------
        /// <summary>
        /// Linear scan that stops at the first match, so with duplicate IDs the lowest index wins;
        /// returns -1 when the ID is absent.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int index = -1;
            for (int i = 0; i < this.Count && index == -1; i++)
                if (this[i].ID == ID)
                    index = i;
            return index;
        }
        /// <summary>
        /// A null item yields -1, so Contains(null) is false.
        /// </summary>
        public int IndexOf(VendaPendenteBUS item)
        {
           if (item == null) return -1;
           return IndexOfID(item.ID);
        }
        /// <summary>
        /// Procura na lista o indice do elemento visão cuja linha é igual a linhaid
        /// </summary>
        public int IndexOfLinhaID(long linhaid)
        {
            // Returns the first item whose refDocumentoLinha equals linhaid, or -1; a linhaid of 0
            // matches items with no line set.
            for (int i = 0; i < this.Count; i++)
            {
                if ( this[i].refDocumentoLinha == linhaid)
                    return i;
            }
            return -1;
            
        }

        #endregion // -- IndexOf ------------------
        #region -- Static Methods -------

        /// <summary>
        /// For each pending sale on the line, records cancellations through its deliveries first,
        /// then marks the sale deleted and saves it. It returns true whatever each Update returns.
        /// </summary>
        internal static bool AddCancel(DocumentoLinha line)
        {
            for (int i = 0; i < line.VendaPendenteBusList.Count; i++)
            {
                line.VendaPendenteBusList[i].Entregas.AddCancel(line.VendaPendenteBusList[i]);
                line.VendaPendenteBusList[i].deleted = Deleteds.Deleted;
                line.VendaPendenteBusList[i].Update();
            }
            return true;
        }


        #endregion

        #region -- ADD and REMOVE -------------
        #endregion
        #region -- Others methods -------------

        internal void SelectByUtilizadorRedirect(long utilizadorid, long zonaid, DateTime datai, DateTime dataf)
        {
            this.SelectRowByUtilizadorRedirect(utilizadorid, zonaid, datai, dataf);
        }

        internal void SelectByUtilizadorProdutoPeriodo(long utilizadorid, long refBusPasse, long refBusPeriodo)
        {
            SelectRowByUtilizadorProdutoPeriodo(utilizadorid, refBusPasse, refBusPeriodo);
        }
        #endregion

        #region IWebArray Members

        public bool Contains(long ID)
        {
            return IndexOfID(ID) >= 0;
        }

        public string ItemTypeName
        {
            get { return this.ItemType.Name; }
        }

        public Type ItemType
        {
            get { return typeof(VendaPendenteBUS); }
        }

        #endregion

		#region IWebObject Members

		private int _Pages;

		/// <summary>
		/// Stored only; nothing in this list reads it.
		/// </summary>
		public int Pages
		{
			get { return _Pages; }
			set { _Pages = value; }
		}
		#endregion

        #region -- Static Methods -------
        /// <summary>
        /// Queries the application-wide database rather than one passed in. A null user returns an
        /// empty list.
        /// </summary>
        public static VendaPendenteBUSList GetByUser(Utilizador p)
        {
            VendaPendenteBUSList lst = new VendaPendenteBUSList(Sige3AppBase.Database);
            lst.SelectByUtilizador(p);
            return lst;
        }

        #endregion
	}
}
