using System;
using System.Collections.Generic;
using QuabeLor;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Business;
using QuabeLor.Business.Terceiros;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Planos;
using QuabeLor.Types.Enums2;

namespace QuabeLor.Business.Terceiros
{
    public class TerceiroFornecedorList : tblTerceiroList<TerceiroFornecedor>
    {
        public TerceiroFornecedorList(Sige3Database db)
            :
            base(db)
        {
        }

        protected override TerceiroFornecedor CreateItem(Sige3Database database)
        {
            return new TerceiroFornecedor(database);
        }

        #region Propriedades

        public List<object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }

        private List<object> GetAsGeneric()
        {
            List<object> list = new List<object>();
            for (int i = 0; i < Count; i++)
                list.Add(this[i]);

            return list;
        }

        /// <summary>
        /// Clona esta lista num novo objecto
        /// </summary>
        /// <returns></returns>
        public TerceiroFornecedorList Clone()
        {
            // A new list of its own; the items and the database handle are shared with this list.
            TerceiroFornecedorList clone = new TerceiroFornecedorList(this.Database);
            clone.AddRange(this);
            return clone;
        }

        #endregion

        #region Métodos Genéricos

        public bool Contains(TerceiroFornecedor obj)
        {
            // Matches by TerceiroID, not by reference.
            return (IndexOf(obj) != -1);
        }

        public void SelectDebitoDirectoActivos()
        {
            base.SelectDebitoDirectoActivos();
        }

        /// <summary>
        /// Selecciona todos os terceiros ordenados pelo nome
        /// </summary>
        public void SelectAllNome()
        {
            SelectRowAllByNome();
        }

        public void SelectByCodigo(string codigo)
        {
            Clear();
            // A null code leaves the list empty instead of querying.
            if (codigo == null)
                return;
            SelectRowByCodigo(codigo);
        }

        public void SelectByNif(string nif)
        {
            Clear();
            if (nif == null)
                return;
            SelectRowByNIF(nif);
        }

        /// <summary>
        /// Selecciona terceiros por um tipo
        /// </summary>
        /// <param name="tipo"></param>
        public void SelectByTipo(TerceiroTipos tipo)
        {
            SelectRowByTipo((int)tipo);
        }

        /// <summary>
        /// Selecciona as contas correntes de fornecedores
        /// </summary>
        public void SelectFornecedores()
        {
            SelectByTipo(TerceiroTipos.Fornecedor);
        }

        /// <summary>
        /// Selecciona por um plano
        /// </summary>
        /// <param name="plano"></param>
        public void SelectByPlano(Plano plano)
        {
            Clear();
            // A null plan leaves the list empty.
            if (plano == null)
                return;
            SelectRowByPlano(plano.PlanoID);
        }

        /// <summary>
        /// Procura este item na lista
        /// </summary>
        /// <param name="terceiro"></param>
        /// <returns></returns>
        public int IndexOf(TerceiroFornecedor terceirofornecedor)
        {
            if (terceirofornecedor == null)
                return -1;
            return IndexOfID(terceirofornecedor.TerceiroID);
        }

        /// <summary>
        /// Procura pelo ID na lista
        /// </summary>
        /// <param name="terceiroID"></param>
        /// <returns></returns>
        public int IndexOfID(long ID)
        {
            int contador = -1;
            // Stops at the first match, so a repeated ID returns its lowest index; -1 when absent.
            for (int i = 0; i < Count & contador == -1; i++)
                if (this[i].TerceiroID == ID)
                    contador = i;
            return contador;
        }

        /// <summary>
        /// Retorna o terceiro correspondente ao id indicado.
        /// (Certificar se a lista esta devidamente preenchida.)
        /// Retorna Null caso não encontre.
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public TerceiroFornecedor GetByID(long ID)
        {
            int index = IndexOfID(ID);
            if (index == -1)
                return null;
            return this[index];
        }

        #endregion

        #region Métodos Estáticos

        public static TerceiroFornecedorList GetByCodigo(string codigo)
        {
            TerceiroFornecedorList lista;

            lista = new TerceiroFornecedorList(Sige3AppBase.Database);
            lista.SelectByCodigo(codigo);

            return lista;
        }

        internal static TerceiroFornecedorList GetByNif(string nif)
        {
            TerceiroFornecedorList lista;

            lista = new TerceiroFornecedorList(Sige3AppBase.Database);
            lista.SelectByNif(nif);

            return lista;
        }

        /// <summary>
        /// Selecciona os registos que foram alterados desde o instante indicado
        /// </summary>
        /// <param name="db"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public static TerceiroFornecedorList SelectByUpdate(Sige3Database db, DateTime data)
        {
            TerceiroFornecedorList list = new TerceiroFornecedorList(db);
            list.GetUpdates(data);
            return list;
        }

        /// <summary>
        /// Obtem uma lista num novo objecto
        /// </summary>
        /// <returns></returns>
        public static TerceiroFornecedorList GetAll()
        {
            TerceiroFornecedorList lista;

            lista = new TerceiroFornecedorList(Sige3AppBase.Database);
            lista.SelectByTipo(TerceiroTipos.Fornecedor);

            return lista;
        }

        public static TerceiroFornecedor SelectByNome(string nome)
        {
            TerceiroFornecedorList lista;

            lista = new TerceiroFornecedorList(Sige3AppBase.Database);
            lista.SelectRowByNome(nome);
            if (lista.Count == 0)
                return null;
            return lista[0];
        }

        public void SelectFornecedoresByProduto(long produto)
        {
            SelectRowByProduto(produto);
        }

        public static TerceiroFornecedorList GetFornecedores()
        {
            TerceiroFornecedorList lista;
            lista = new TerceiroFornecedorList(Sige3AppBase.Database);
            lista.SelectByTipo(TerceiroTipos.Fornecedor);
            return lista;
        }


        internal static TerceiroFornecedor SelectByDDPedidoID(string id)
        {
            TerceiroFornecedorList list = new TerceiroFornecedorList(Sige3AppBase.Database);
            list.SelectRowByDDPedidoID(id);

            if (list.Count == 0)
                return null;

            return list[0];
        }

        /// <summary>
        /// Calcula o número de referências que resta para os clientes
        /// </summary>
        /// <returns></returns>
        public static int GetValorReferencias()
        {
            object saldo = Sige3AppBase.Database.PropertiesProvider.Terceiro_SaldoReferencias();
            // DBNull from the provider means no references and gives 0; any other value is cast
            // straight to int.
            if (saldo.GetType() == typeof(System.DBNull))
                return 0;
            else
                return (int)saldo;
        }

        /// <summary>
        /// The argument is ignored; only suppliers are selected.
        /// </summary>
        public static TerceiroFornecedorList GetByTipo(TerceiroTipos p)
        {
            TerceiroFornecedorList lista;

            lista = new TerceiroFornecedorList(Sige3AppBase.Database);
            lista.SelectByTipo(TerceiroTipos.Fornecedor);

            return lista;
        }

        #endregion

    }
}
