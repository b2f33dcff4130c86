/*
 * Holds bus passes loaded from the product tables. When the list is built with a Utilizador, it
 * stamps that user onto every loaded pass. Each select method fills the list through an inherited
 * query and then calls SetUtilizador, so every pass's Utilizador matches the list's.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;

namespace QuabeLor.Business.Autocarros
{
    public class BusPasseList : tblProdutoList<BusPasse>, Data.ItblBusPasseList
    {
        private Utilizador _ut;

        public BusPasseList(Sige3Database db)
            : base(db)
        { }

        public BusPasseList(Sige3Database db, Utilizador ut)
            : base(db)
        {
            _ut = ut;
            
        }

        public Utilizador Utilizador
        {
            get { return _ut; }
        }

        public List<Object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }

        private List<Object> GetAsGeneric()
        {
            List<Object> Lista = new List<object>();
            for (int I = 0; I < Count; I++) Lista.Add(this[I]);
            return Lista;
        }

        public new BusPasseList Clone()
        {
            return (BusPasseList)this.MemberwiseClone();
        }

        public bool Contains(BusPasse item)
        {
            return (this.IndexOf(item) != -1);
        }

        /// <summary>
        /// Hides the inherited SelectAll so user stamping also runs after a full load.
        /// </summary>
        public new void SelectAll()
        {
            base.SelectAll();
            SetUtilizador();

        }

        public int IndexOfID(long ID)
        {
            int Index = -1;
            // Linear scan that stops at the first pass with that ProdutoID; returns -1 when none
            // has it.
            for (int I = 0; I < this.Count && Index == -1; I++) if (this[I].ProdutoID == ID) Index = I;
            return Index;
        }

        public int IndexOf(BusPasse item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ProdutoID);
        }

        /// <summary>
        /// Built without a user, so the loaded passes keep a null Utilizador.
        /// </summary>
        public static BusPasseList SelectAll(Sige3Database database)
        {
            BusPasseList l = new BusPasseList(database);
            l.SelectAll();
            return l;
        }
        
        internal void SelectActivos()
        {
            SelectRowByBusActivo();
            SetUtilizador();

        }

        /// <summary>
        /// Returns without loading when ut is null. The query also takes the application's
        /// AnoLectivoID. The loaded passes are stamped with the list's own user from the
        /// constructor, not with ut.
        /// </summary>
        internal void SelectActivosUtilizador(Utilizador ut, bool retira100, bool removerestricao)
        {
            if (ut == null) return;
            SelectRowByBusActivoUtilizador(ut.UtilizadorID, retira100, removerestricao, Sige3AppBase.AnoLectivoID);
            SetUtilizador();
        }

        /// <summary>
        /// Does nothing when the list was built without a user.
        /// </summary>
        private void SetUtilizador()
        {
            if (_ut == null) return;
            for (int i = 0; i < Count; i++)
            {
                this[i].Utilizador = _ut;
            }
        }


        protected override BusPasse CreateItem(Sige3Database database)
        {
            return new BusPasse(database);
        }
    }
}
