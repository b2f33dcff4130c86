using System;
using System.Collections.Generic;

namespace QuabeLor.DebitosDirectos.Data
{
    /// <summary>
    /// List of movement lines, searched by ID and totalled by amount.
    /// </summary>
    public class DDMovimentoPedidoList : QuabeLor.Data.Sige3.tblDebitosDirectosMovimentoPedidoList<DDMovimentoPedido>
    {
        public DDMovimentoPedidoList(QuabeLor.Data.Sige3.Sige3Database db )
            : base( db )
        {
            
        }

        /// <summary>
        /// Builds a new list on every read, so changes to it do not reach this collection.
        /// </summary>
        public List<Object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }

        private List<object> GetAsGeneric()
        {
            List<Object> lst = new List<object>();
            for (int i = 0; i < Count; i++)
                lst.Add(this[i]);
            return lst;
        }

        /// <summary>
        /// Cria um item da colecção
        /// </summary>
        /// <param name="database">database a usar na criação</param>
        /// <returns>novo item</returns>
        protected override DDMovimentoPedido CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new DDMovimentoPedido(database);
        }

        /// <summary>
        /// Cria uma nova colecção que apenas partilha a referencia aos itens da colecção original
        /// </summary>
        /// <returns></returns>
        public new DDMovimentoPedidoList Clone()
        {
            return (DDMovimentoPedidoList)this.MemberwiseClone();
        }

        /// <summary>
        /// Procura um item na lista pelo seu ID
        /// </summary>
        /// <param name="item">item a procurar</param>
        /// <returns>true se encontrar</returns>
        public bool Contains(DDMovimentoPedido item)
        {
            return IndexOf(item) != -1;
        }

        public new void SelectAll()
        {
            base.SelectAll();
        }



        /// <summary>
        /// Encontra um item na lista pelo ID
        /// O valor tem de ser exacto
        /// </summary>
        /// <param name="ID">valor do campo ID a procurar na lista</param>
        /// <returns>
        /// posição na lista do item que tem o valor pretendido ou -1 caso não
        /// exista
        /// </returns>
        public int IndexOfID(Int64 ID)
        {
            // Linear scan that stops at the first match. With duplicate IDs, only the first index
            // is returned.
            int ix = -1;
            for (int i = 0; i < Count && ix == -1; i++)
                if (this[i].ID == ID)
                    ix = i;
            return ix;
        }


        /// <summary>
        /// Procura um item na lista
        /// </summary>
        /// <param name="item">item a procurar</param>
        /// <returns>-1 caso não encontre, ou o indice onde está</returns>
        public int IndexOf(DDMovimentoPedido item)
        {
            // A null item counts as not found rather than throwing.
            if (item == null)
                return -1;
            return IndexOfID(item.ID);
        }

        /// <summary>
        /// Selecciona todos os objectos da tabela
        /// </summary>
        /// <param name="db">objecto database onde a informação será pesquisada.</param>
        /// <returns>lista com todos os itens</returns>
        public static DDMovimentoPedidoList SelectAll(QuabeLor.Data.Sige3.Sige3Database db)
        {
            DDMovimentoPedidoList lst = new DDMovimentoPedidoList(db);
            lst.SelectAll();
            return lst;
        }


        /// <summary>
        /// Adds Importancia as stored, with no rounding. An empty list gives 0.
        /// </summary>
        internal decimal GetTotal()
        {
            decimal t=0;
            for (int i = 0; i < this.Count; i++)
            {
                t += this[i].Importancia;
            }
            return t;
        }

        /// <summary>
        /// Returns a new list filled by SelectRowByProcessamento for the processing ID p.
        /// </summary>
        internal static DDMovimentoPedidoList GetByProcessamentoID(QuabeLor.Data.Sige3.Sige3Database db, long p)
        {
            DDMovimentoPedidoList x = new DDMovimentoPedidoList(db);
            x.SelectRowByProcessamento(p);
            return x;
        }
    }
}
