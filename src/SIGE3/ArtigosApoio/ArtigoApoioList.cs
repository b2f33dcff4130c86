/*
 * Holds ArtigoApoio records and selects them by product or user. The selection is filtered by a
 * school-year ID, which is Sige3AppBase.AnoLectivoID unless a year is passed explicitly. Lookups
 * by record ID or product scan the loaded rows linearly. The static helpers GetByUser and
 * GetByUserAnoLetivo always use Sige3AppBase.Database.
 */
using QuabeLor.BusinessLayer.Enums;
using QuabeLor.Business.Entidades;
using QuabeLor.Business.NotasFaltas;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3;
using QuabeLor.Strings;
using QuabeLor.Types;
using QuabeLor.Business;
using QuabeLor.Business.Documentos;
using System;
using System.Collections.Generic;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.ArtigosApoio;

namespace QuabeLor.Sige3.ArtigosApoio
{
    public class ArtigoApoioList : QuabeLor.Data.Sige3.tblUtilizadorArtigoApoioList<ArtigoApoio>, ItblUtilizadorArtigosApoioList
    {
        public ArtigoApoioList(QuabeLor.Data.Sige3.Sige3Database db) : base(db) { }

        public List<object> AsGeneric
		{
			get { return GetAsGeneric(); }
		}

		private List<object> GetAsGeneric()
		{
			List<object> list = new List<object>();
			for (int i = 0; i < this.Count; i++)
				list.Add(this[i]);
			return list;
		}

        public new ArtigoApoioList Clone() { return (ArtigoApoioList)this.MemberwiseClone(); }

        public bool Contains(ArtigoApoio item) { return IndexOf(item) != -1; }


        public void SelectByProduto(Produto produto)
        {
            this.Clear();
            if (produto == null) return;
            // The year is read at call time, so the same product can give different rows after
            // AnoLectivoID changes.
            SelectRowByProduto(produto.ID, Sige3AppBase.AnoLectivoID);
        }

        

        public void SelectByUtilizador(Utilizador ut)
        {
            this.Clear();
            if (ut == null) return;
            this.SelectRowByUtilizador(ut.ID, Sige3AppBase.AnoLectivoID);
        }
        /// <summary>
        /// The raw ID overload has no null check and filters by the same year as the overload
        /// above.
        /// </summary>
        public void SelectByUtilizador(long id)
        {
            this.Clear();
            this.SelectRowByUtilizador(id, Sige3AppBase.AnoLectivoID);
        }

        
            /// <summary>
            /// Uses the given year instead of Sige3AppBase.AnoLectivoID.
            /// </summary>
            public void SelectByUtilizadorAnoLetivo(long utilizadorID, long anoLetivoID)
        {
            this.Clear();
            this.SelectRowByUtilizador(utilizadorID, anoLetivoID);
        }
        

        public int IndexOfID(long ID)
        {
            int n = -1;
            for (int i = 0; i < this.Count && n == -1; i++)
                if (this[i].ID == ID) n = i;
            return n;
        }

        public int IndexOf(ArtigoApoio item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }


        public static ArtigoApoioList SelectAll(QuabeLor.Data.Sige3.Sige3Database db)
        {
            ArtigoApoioList retVal = new ArtigoApoioList(db);
            retVal.SelectAll();
            return retVal;
        }

        public static ArtigoApoioList SelectByProduto(QuabeLor.Data.Sige3.Sige3Database db, Produto produto)
        {
            ArtigoApoioList retVal = new ArtigoApoioList(db);
            retVal.SelectByProduto(produto);
            return retVal;
        }

        public static ArtigoApoioList SelectByUtilizador(QuabeLor.Data.Sige3.Sige3Database db, Utilizador ut)
        {
            ArtigoApoioList retVal = new ArtigoApoioList(db);
            retVal.SelectByUtilizador(ut);
            return retVal;
        }

        /// <summary>
        /// Matches rows by refProduto against prod.ID, unlike the ArtigoApoio overload, which
        /// matches by record ID.
        /// </summary>
        public int IndexOf(Produto prod)
        {
            return IndexOfProduto(prod);
        }

        public int IndexOfProduto(Produto prod)
        {
            // prod is dereferenced in each iteration, so it must not be null when rows exist; an
            // empty list returns -1 without touching it.
            for (int i = 0; i < this.Count; i++)
                if (prod.ID == this[i].refProduto) return i;
            return -1;
        }

        internal ItblUtilizadorArtigosApoio GetByProduto(ItblProduto produto)
        {
            // The cast requires a Produto; any other ItblProduto implementation throws
            // InvalidCastException. Returns null when no row has that product.
            int i = IndexOfProduto((Produto)produto);
            if (i < 0) return null;
            return this[i];
        }

        public bool Contains(long ID)
        {
            return IndexOfID(ID) >= 0;
        }

        protected override ArtigoApoio CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new ArtigoApoio(database);
        }

        /// <summary>
        /// p must not be null. The selection uses the year in Sige3AppBase.AnoLectivoID.
        /// </summary>
        public static ArtigoApoioList GetByUser(Utilizador p)
        {
            ArtigoApoioList l = new ArtigoApoioList(Sige3AppBase.Database);
            l.SelectByUtilizador(p.ID);
            return l;
        }

        public static ArtigoApoioList GetByUserAnoLetivo(Utilizador p, AnoLectivo anoLetivo)
        {
            ArtigoApoioList l = new ArtigoApoioList(Sige3AppBase.Database);
            l.SelectByUtilizadorAnoLetivo(p.ID,anoLetivo.ID);
            return l;
        }

        public string ItemTypeName
        {
            get
            {
                // Always "ArtigoApoio", taken from ItemType.
                return ItemType.Name;
            }
        }

        public Type ItemType
        {
            get
            {
                return typeof(ArtigoApoio);
            }
        }

        /// <summary>
        /// Stored as given; nothing in this class computes it.
        /// </summary>
        private int _Pages;
        public int Pages
        {
            get {
                return _Pages;
            }
            set {
                _Pages = value;
            }
        }
    }
}
