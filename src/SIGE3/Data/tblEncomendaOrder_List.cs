/*
 * Typed list of order records on the application database, filled per user either in full or for
 * delivery, with helpers that scan the loaded items. The sign of Quant splits the items: a
 * positive value marks a normal order and a negative one a canceled order. The two counts use that
 * split, and GetTotalQuant nets canceled quantities against normal ones.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Sige3.Data
{
    class tblEncomendaOrder_List : tblEncomendaOrderList<tblEncomendaOrder>
    {
        internal tblEncomendaOrder_List()
            : base(Sige3AppBase.Database)
        {
        }

        protected override tblEncomendaOrder CreateItem(Sige3Database database)
        {
            return new tblEncomendaOrder(database);
        }

        internal void SelectByUtilizador(long id)
        {
            this.SelectRowByUtilizador(id);
        }

        internal void SelectByUtilizadorForDeliver(long id, bool cancel)
        {
            this.SelectRowByUtilizadorForDeliver(id, cancel);
        }

        /// <summary>
        /// Linear scan that returns the position of the first item with that ID, or -1 when none
        /// matches.
        /// </summary>
        internal int IndexOfID(long id)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].ID == id)
                    return i;

            return -1;
        }

        internal int GetTotalQuant()
        {
            int quant = 0;
            // Signed sum, so cancellations subtract: quantities 3, 2 and -1 give 4.
            foreach (var order in this)
                quant += order.Quant;

            return quant;
        }

        /// <summary>
        /// Returns the position of the first item with a negative quantity, or -1.
        /// </summary>
        int IndexOfFirstCanceled()
        {
            for (int i = 0; i < Count; i++)
                if (this[i].Quant < 0)
                    return i;

            return -1;
        }

        /// <summary>
        /// Matches both the product key and a positive quantity, so canceled items for the same
        /// product are passed over.
        /// </summary>
        int IndexOfNormalProduto(long id)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].refProduto == id && this[i].Quant > 0)
                    return i;

            return -1;
        }

        /// <summary>
        /// An item with a zero quantity is counted by neither CountNormal nor CountCanceled.
        /// </summary>
        public int CountNormal
        {
            get
            {
                int count = 0;
                foreach (var order in this)
                {
                    if (order.Quant > 0)
                        count++;
                }
                return count;
            }                    
        }

        public int CountCanceled
        {
            get {
                int count = 0;
                foreach (var order in this)
                {
                    if (order.Quant < 0)
                        count++;
                }
                return count;
            }
        }
    }
}
