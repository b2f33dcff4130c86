/*
 * Typed list of direct-debit users loaded by client. It can drop users whose balance needs no
 * collection, record the rounded amount to collect for the others and total that amount. Lookups
 * compare ids rather than references.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.DebitosDirectos.Data
{
    public class DDUtilizadorList : QuabeLor.Data.Sige3.tblDebitosDirectosUtilizadoresList<DDUtilizador>
    {
        public DDUtilizadorList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            
        }

        public List<Object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }

        /// <summary>
        /// Copies the item references, in index order, into a new list of objects.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<Object> lst = new List<object>();
            for (int i = 0; i < this.Count; i++)
                lst.Add(this[i]);
            return lst;
        }

        protected override DDUtilizador CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new DDUtilizador(database);
        }

        public new DDUtilizadorList Clone()
        {
            // MemberwiseClone is shallow, so the list's reference-type fields are shared with the
            // clone.
            return (DDUtilizadorList)base.MemberwiseClone();
        }

        public bool Contains(DDUtilizador item)
        {
            return IndexOf(item) != -1;
        }

        /// <summary>
        /// Linear scan that stops at the first match, so with duplicate ids the lowest index wins.
        /// </summary>
        public int IndexOfID(Int64 ID)
        {
            int ix = -1;
            for (int i = 0; i < this.Count && ix == -1; i++)
                if (this[i].ID == ID)
                    ix = i;
            return ix;
        }

        /// <summary>
        /// A different instance with the same ID counts as found.
        /// </summary>
        public int IndexOf(DDUtilizador item)
        {
            if (item == null)
                return -1;
            return IndexOfID(item.ID);
        }

        public static DDUtilizadorList SelectAll(QuabeLor.Data.Sige3.Sige3Database db)
        {
            DDUtilizadorList lst = new DDUtilizadorList(db);
            lst.SelectAll();
            return lst;
        }

        /// <summary>
        /// Selecciona os utilizadores do cliente pedido
        /// </summary>
        /// <param name="id"></param>
        internal void SelectByClienteID(long id)
        {
            // Loads the rows for the client id through the base class's SelectRowByCliente.
            SelectRowByCliente(id);
        }
        /// <summary>
        /// Elimina da lista os clientes com saldo nulo ou negativo
        /// </summary>
        internal void ClearComSaldo()
        {
            // Walks backwards so RemoveAt does not shift items not yet visited. s is the negated
            // balance: a balance of 0 or -5 gives s of 0 or 5, and the user is removed. A balance
            // of 12.5 gives s = -12.5, so SaldoToSend becomes 12.5 after rounding to two decimals.
            for (int i = Count - 1; i >= 0; i--)
            {
                decimal s = -this[i].Terceiro.GetSaldo();
                if (s >= 0)
                    RemoveAt(i);
                else
                    this[i].SaldoToSend = MioConv.Arredondamento(-s, 2);
            }


        }

        /// <summary>
        /// Sums SaldoToSend, which ClearComSaldo sets, so call that first.
        /// </summary>
        internal decimal GetTotal()
        {
            decimal t = 0;
            for (int i = 0; i < this.Count; i++)
            {
                t += this[i].SaldoToSend;
            }
            return t;
        }

    }
}
