/*
 * Typed list of tier entries, with lookups by ID and helpers that find the tier matching a user
 * and decide whether it applies at a date. IndexOfUtilizador finds the first row whose refEscalao
 * equals the user's. IndexForSale and IsValidForSale then consult
 * UtilizadorEscalaoRequerimentoList when that row has NeedReuqrimento set. GetPreco builds on
 * IndexForSale. The Select helpers fill the list with the rows of one scheduled product.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Sige3.Encomendas
{
    public class EncomendaScheduleEscalao_List : QuabeLor.Data.Sige3.tblEncomendaScheduleEscalaoList<EncomendaScheduleEscalao>
    {
        public EncomendaScheduleEscalao_List(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
        }

        public EncomendaScheduleEscalao_List()
            : this(Sige3AppBase.Database)
        {
        }

        protected override EncomendaScheduleEscalao CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new EncomendaScheduleEscalao(database);
        }

        public List<object> AsGeneric { get { return GetAsGeneric(); } }
        private List<object> GetAsGeneric()
        {
            List<object> l = new List<object>();
            // Copies references into a fresh List<object>, rebuilt on every read of AsGeneric.
            for (int i = 0; i < Count; i++) l.Add(this[i]);
            return l;
        }

        public EncomendaScheduleEscalao_List Clone()
        {
            return (EncomendaScheduleEscalao_List)MemberwiseClone();
        }

        public Boolean Contains(EncomendaScheduleEscalao item)
        {
            return IndexOf(item) != -1;
        }

        public int IndexOfID(long ID)
        {
            int r = -1;
            // A linear scan that stops at the first row with that ID, giving -1 when none matches.
            for (int i = 0; i < this.Count && r == -1; i++) if (this[i].ID == ID) r = i;
            return r;
        }
        public int IndexOf(EncomendaScheduleEscalao item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        public static EncomendaScheduleEscalao_List SelectAll(QuabeLor.Data.Sige3.Sige3Database db)
        {
            EncomendaScheduleEscalao_List l = new EncomendaScheduleEscalao_List(db);
            l.SelectAll();
            return l;
        }

        internal Boolean IsValidForSale(DateTime dt, QuabeLor.Business.Utilizadores.Utilizador ut)
        {
            // A user whose tier has no row here counts as valid. IndexForSale returns -1 for that
            // same case.
            int i = IndexOfUtilizador(ut);
            if (i < 0) return true;
            if (!this[i].NeedReuqrimento) return true;
            if (Users.UtilizadorEscalaoRequerimentoList.IsValid(ut, dt)) return true;
            return false;
        }
        internal int IndexForSale(DateTime dt, QuabeLor.Business.Utilizadores.Utilizador ut)
        {
            // Example: a user with refEscalao 3 and rows for tiers 1 and 3 gives index 1. If that
            // row has NeedReuqrimento set and the requirement is not valid at dt, the result is
            // -1.
            int i = IndexOfUtilizador(ut);
            if (i < 0) return -1;
            if (!this[i].NeedReuqrimento) return i;
            if (Users.UtilizadorEscalaoRequerimentoList.IsValid(ut, dt)) return i;
            return -1;
        }
        private int IndexOfUtilizador(QuabeLor.Business.Utilizadores.Utilizador ut)
        {
            // A null user matches no row.
            if (ut == null) return -1;
            for (int i = 0; i < Count; i++)
            {
                if (this[i].refEscalao == ut.refEscalao) return i;
            }
            return -1;
        }
        internal Decimal GetPreco(DateTime dt, QuabeLor.Business.Utilizadores.Utilizador ut)
        {
            int i = IndexForSale(dt, ut);
            // -1 marks the case where no tier applies, so callers must tell it apart from a real
            // price.
            if (i == -1) return -1;
            return this[i].Preco;
        }

        public void SelectByShedule(EncomendaScheduleProduto FilterShedule)
        {
            // With a null filter nothing is selected, and the list keeps its current contents.
            if (FilterShedule == null) return;
            SelectRowByScheduleProduto(FilterShedule.ID);
        }

        public void SelectBySheduleID(long id)
        {
            SelectRowByScheduleProduto(id);
        }

        /// <summary>
        /// Always uses the default database. A null product gives a list on which no select was
        /// run.
        /// </summary>
        public static QuabeLor.Data.IDBEntityListBase GetByScheduleProduto(EncomendaScheduleProduto p)
        {
            EncomendaScheduleEscalao_List l = new EncomendaScheduleEscalao_List(Sige3AppBase.Database);
            l.SelectByShedule(p);
            return l;
        }
    }
}
