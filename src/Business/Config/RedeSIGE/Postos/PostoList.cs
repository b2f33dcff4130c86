/*
 * Collection of Posto rows in which each item is built by CreateItem and most selects forward to
 * base SelectRow queries. It adds linear lookups by ID and by host name or IP, conversion to and
 * from List<object>, and establishment filters that load every workstation and then remove
 * non-matching ones in memory. Posto's own lookups and uniqueness checks go through SelectByNome,
 * SelectByIP and IndexOfHost here.
 */
using System;
using System.Collections.Generic;


using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Applications;
using QuabeLor.Data.Sige3;
using QuabeLor.Applications.Infos;

using QuabeLor.Types;
using QuabeLor.Types.Enums2;

using QuabeLor.Sige3.Business;
using QuabeLor.Business.Config.Aplicacoes;
using QuabeLor.Business.Config.RedeSIGE;
using QuabeLor.Business.Entidades;
using QuabeLor.Business.Config.RedesEthernet;
using QuabeLor.Business.MxReaders;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Config.RedeSIGE.RedesCan;

namespace QuabeLor.Business.Config.RedeSIGE.Postos 
{
    public class PostoList : corPostoList<Posto>, IComputerBaseList
    {
		#region Constructor
		public PostoList(Sige3Database db)
			: base(db)
		{

		}
        /// <summary>
        /// Factory for each row, so every item is a full Posto with its own lazies and caches.
        /// </summary>
        protected override Posto CreateItem(Sige3Database database)
        {
            return new Posto(database);
        }
		#endregion
		#region sub classes

		#endregion

		#region Properties

        public List<Object> AsGeneric
        {
            get { return this.GetAsGeneric(); }
        }

        /// <summary>
        /// Copies the item references into a new list; the items are shared, not cloned.
        /// </summary>
        private List<Object> GetAsGeneric()
        {
            List<Object> result = new List<object>();
            for (int i = 0; i < this.Count; i++) result.Add(this[i]);
            return result;
        }
		#endregion Properties

		#region Methods
		/// <summary>
		/// Shallow MemberwiseClone: item storage held by reference is shared with this list, and
		/// the items themselves are never copied.
		/// </summary>
		public PostoList Clone()
		{
			return (PostoList)this.MemberwiseClone();
		}
		public bool Contains(Posto item)
		{
			return this.IndexOf(item) != -1;
		}
		/// <summary>
		/// Hides the base SelectByNome; in design mode it returns without querying, leaving the
		/// list as it was.
		/// </summary>
		public new void SelectByNome(string nome)
		{
			if (QuabeLor.Forms.MioEnv.InDesignMode) return;
			this.SelectRowByNome2(nome);
		}
        public void SelectByIP(string ip)
        {
            this.SelectRowByIP(ip);
        }
		/// <summary>
		/// Linear search that stops at the first item with that PostoID and returns its index, or
		/// -1 when there is none.
		/// </summary>
		public int IndexOfID(long ID)
		{
			int i = -1;
			for (int k = 0; k < this.Count && i == -1; k++)
				if (this[k].PostoID == ID) i = k;
			return i;
		}

        public int IndexOf(Posto item)
        {
			if (item == null)return -1;
            return this.IndexOfID(item.PostoID);
        }
        /// <summary>
        /// First item in list order whose name compares equal through MioCompare.String (result 0)
        /// or whose IP equals host exactly; -1 when none does.
        /// </summary>
        internal int IndexOfHost(String host)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (MioCompare.String(this[i].Nome, host) == 0 || this[i].IP == host) return i;
            }
            return -1;
        }
        public static PostoList FromGeneric(Sige3Database database, List<object> lista)
        {
            PostoList result = new PostoList(database);
            // Each element is cast to Posto, so any other type throws InvalidCastException.
            for (int i = 0; i < lista.Count; i++) result.Add((Posto)lista[i]);
            return result;
        }
        public static PostoList SelectAll(Sige3Database db)
        {
            PostoList result = new PostoList(db);
            result.SelectAll();

            return result;
        }
		/// <summary>
		/// Same search as IndexOfID but returns the item; Posto.ID maps to PostoID.
		/// </summary>
		public Posto GetItemById(Int64 id)
		{
			foreach (Posto item in this)
			{
				if (item.ID == id) return item;
			}

			return null;
		}
		public bool IsIn(Int64 id)
		{
			return (this.GetItemById(id) != null);
		}
		public static PostoList GetAll()
		{
			PostoList ls = new PostoList(Sige3AppBase.Database);
			ls.SelectAll();
			return ls;
		}
        /// <summary>
        /// Each SelectClientes method returns without querying when its argument is null, leaving
        /// the list unchanged; otherwise it selects by the argument's ID.
        /// </summary>
        public void SelectClientesAcessosETHERNET(RedeEthernet rede)
        {
            if (rede == null) return;
            this.SelectRowByClientesAcessosETHERNET(rede.ID);
        }
        public void SelectClientesAcessosMxReader(MxReader rede)
        {
            if (rede == null) return;
            this.SelectRowByClientesAcessosMxReader(rede.ID);
        }
        public void SelectClientesRefeitoriosETHERNET(RedeEthernet rede)
        {
            if (rede == null) return;
            this.SelectRowByClientesRefeitoriosETHERNET(rede.ID);
        }
        public void SelectClientesRefeitoriosMxReader(MxReader rede)
        {
            if (rede == null) return;
            this.SelectRowByClientesRefeitoriosMxReader(rede.ID);
        }
        public void SelectClientesAcessosPonto(AcessoPonto ponto)
        {
            if (ponto == null) return;
            this.SelectRowByClientesAcessosPonto(ponto.ID);
        }

        public void SelectClientesAcessosCAN(RedeCanCard rede)
        {
            if (rede == null) return;
            this.SelectRowByClientesAcessosCAN(rede.ID);
        }
        public void SelectClientesRefeitoriosCAN(RedeCanCard rede)
        {
            if (rede == null) return;
            this.SelectRowByClientesRefeitoriosCAN(rede.ID);
        }

        public void SelectDisponiveisByOperador(Business.Config.Operadores.Operador op)
        {
            if (op == null) return;
            this.SelectRowByDisponiveisOperador(op.ID);
        }

		/// <summary>
		/// Loads every workstation and walks backwards so RemoveAt does not shift items not yet
		/// visited. For example, with refEstablecimento values [1, 2, 1] and filter 1, only index 1
		/// is removed.
		/// </summary>
		public static PostoList GetByEstabelecimento(long establecimentoID)
		{
			PostoList pl = new PostoList(Sige3AppBase.Database);
			pl.SelectAll();

			for (int i = pl.Count - 1; i >= 0;i--)
			{
				if (pl[i].refEstablecimento != establecimentoID) pl.RemoveAt(i);
			}

			return pl;
		}

        public static PostoList GetByEstabelecimento(Establecimento establecimento)
        {
            PostoList pl = new PostoList(Sige3AppBase.Database);

            // Unlike the ID overload, a null establishment returns null instead of an empty list.
            if (establecimento == null) return null;

            pl.SelectAll();

            for (int i = pl.Count - 1; i >= 0; i--)
            {
                if (pl[i].refEstablecimento != establecimento.ID) pl.RemoveAt(i);
            }

            return pl;
        }

        internal static PostoList GetPostoDestinoByUtilizador(long userid)
        {
            PostoList pl = new PostoList(Sige3AppBase.Database);
            // Passes Sige3AppBase.AnoLectivoID to the select together with the user ID.
            pl.SelectRowByDestinoByUtilizador(userid, Sige3AppBase.AnoLectivoID);
            return pl;
        }
		#endregion Methods
    }
}
