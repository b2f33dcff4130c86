using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor;
using System.Collections;
using System.Windows.Forms;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using NLog;
using QuabeLor.Business.Entidades;
using QuabeLor.Forms;
using QuabeLor.Data.Attributes;
using QuabeLor.Applications;
using QuabeLor.Exceptions;
using QuabeLor.Strings;
using System.Web;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Config.RedesEthernet;
using QuabeLor.Business.RefeitorioPedagogico.RefeitorioPedagogico;
using QuabeLor.Business.Config.RedeSIGE.RedesCan;
using QuabeLor.Business.MxReaders;
using QuabeLor.Business.Config.Operadores;
using QuabeLor.Business.Windows.Controles;
using QuabeLor.Business.Config.RedeSIGE;
using QuabeLor.Applications.Infos;
using QuabeLor.Data.Attributes.Corrections;
using QuabeLor.Business.Config.RedesModbus;

namespace QuabeLor.Business.Config.RedeSIGE.Postos
{
    /// <summary>
    /// Lista de objetos do Posto do SIGE/RID
    /// </summary>
	public class PostoList : corPostoList<Posto>, IComputerBaseList
	{
        #region CONSTRUTOR

        /// <summary>Construtor da lista baseada em Posto do SIGE na Database indicada.</summary>
        /// <param name="db">Database</param>
		public PostoList(Sige3Database db) : base(db) { }

        #endregion

        #region LOADING

        /// <summary>Cria um novo elemento da lista.</summary>
        /// <param name="database">Database</param>
        /// <returns>Elemento da lista criado.</returns>
		protected override Posto CreateItem(Sige3Database database)
		{
			Posto obj = new Posto(database);
			return obj;
		}

        #endregion

        #region GENERIC LIST OBJECT

        /// <summary>
        /// Retorna os elementos da lista como uma List&lt;object&gt;.
        /// A partir deste Generic podemos criar por exemplo um JSON ou converter num Hashtable ou FormData.
        /// No lado oposto a construção a partir de uma lista genérica faz-se em FromGeneric.
        /// </summary>
        public List<object> AsGeneric
        {
            get
            {
                List<object> lista = GetAsGeneric();
                return lista;
            }
        }
        private List<object> GetAsGeneric()
        {
            List<object> lista = new List<object>();
            // Holds the same Posto references as the list, so changes to an element are seen
            // through both.
            for (int i = 0; i < Count; i++)
            {
                lista.Add(this[i]);
            }
            return lista;
        }

        #endregion

        #region MEMBER WISE CLONE

        /// <summary>
        /// Retorna um objeto que representa uma cópia superficial do objeto atual (cópia shallow).
        /// </summary>.
        /// <returns>Uma cópia superficial do objeto atual (cópia shallow).</returns>
        public PostoList Clone()
        {
            // MemberwiseClone copies field references, so the clone shares the inner storage and
            // the Posto objects with this list; adding or removing through one may be seen through
            // the other.
            PostoList clone = (PostoList)this.MemberwiseClone();
            return clone;
        }

        #endregion

        #region CLIENT METHODS

        /// <summary>Indica se o Posto está na lista.</summary>
        /// <param name="item">Posto</param>
        /// <returns>True se pertencer - se não false.</returns>
        public bool Contains(Posto item)
        {
        	// Membership goes by PostoID, not by reference, so a different Posto object with the
        	// same PostoID counts as contained.
        	bool returnValue = (IndexOf(item) != -1) ; 
        	return returnValue;
        }
        #endregion
        #region MISC
        /// <summary>
        /// Pesquisa pelo Campo Nome do Posto.
        /// </summary>
        public void SelectByNome(string nome)
        {
            // Returns without querying while in design mode, so the form designer does not touch
            // the database and the list keeps its current contents.
            if (MioEnv.InDesignMode)
                return;
            SelectRowByNome2(nome);
        }

        public void SelectByIP(string ip)
        {
            SelectRowByIP(ip);
        }

        #endregion
        #region INDEX OF
        /// <summary>
        /// Procura o Posto pelo seu PostoID.
        /// Retorna -1 quando não existir.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int index = -1;
            // Stops at the first match, so with duplicate PostoID values the lowest index is
            // returned.
            for (int i = 0; (i < Count) && (index == -1); i++)
                if (this[i].PostoID == ID)
                    index = i;
            return index;
        }
    	/// <summary>
		/// Deve existir sempre para que a PostoList consiga seleccionar o registo na UI como retorno após um Insert.
		/// Retorna -1 quando não existir.
		/// </summary>
		public int IndexOf(Posto item)
		{
			int returnValue;
            // A null item gives -1, so Contains(null) is false instead of throwing.
            if (item == null)
                returnValue = -1;
            else
            	returnValue = IndexOfID(item.PostoID);
			return returnValue;
		}
        /// <summary>
        /// Procura o Posto pelo Nome ou pelo IP.
        /// Retorna -1 quando não existir.
        /// <param name="host">Hostname a procurar - ver campos Nome e IP.</param>
        /// </summary>
        internal int IndexOfHost(string host)
        {
            int i = 0;
            while (i < this.Count)
            {
                // Matches either the name through MioCompare.String or the IP by exact string
                // equality; the first entry that matches either one wins, so a name that equals
                // another entry's IP can return the earlier entry.
                if (MioCompare.String(this[i].Nome, host) == 0 || this[i].IP == host)
                    return i;
                i++;
            }
            return -1;
        }
        #endregion
        #region FROM GENERIC

        /// <summary>
        /// Constrói uma PostoList a partir de uma lista genérica de objetos.
        /// </summary>
        /// <param name="database">Database</param>
        /// <param name="lista">Lista de objetos</param>
        /// <returns>PostoList</returns>
        public static PostoList FromGeneric(Sige3Database database, System.Collections.Generic.List<object> lista)
        {
            PostoList retorno = new PostoList(database);
            // A null lista throws NullReferenceException; an empty one gives an empty PostoList on
            // the given database.
            for (int i = 0; i < lista.Count; i++)
            {
                // Each element must be a Posto; any other type throws InvalidCastException and
                // stops the build partway. A null element is added as null.
                retorno.Add((Posto)lista[i]);
            }
            return retorno;
        }

        #endregion
        #region SELECT
        
        /// <summary>
        /// Retorna a PostoList de todos os registos sem que seja necessário estancviar um novo objeto.
        /// Código típico:
        /// PostoList lista = PostoList.SelectAll(database);
        /// </summary>
        /// <returns>PostoList com dados vindos da Database ou criados.</returns>
        public static PostoList SelectAll(Sige3Database db)
        {
            PostoList retorno = new PostoList(db);
            retorno.SelectAll();
            return retorno;
        }
        #endregion
        #region STATIC METHODS
        /// <summary>
        /// Obtém o item da lista pelo ID.
        /// </summary>
        /// <param name="id">ID único do Posto.</param>
        /// <returns>Item obtido - se não existir retorna null.</returns>
        public Posto GetItemById(long id)
        {
            foreach (Posto item in this)
            {
                // Compares item.ID, while IndexOfID compares PostoID; these lookups agree only
                // where both hold the same value.
                if (item.ID == id)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Retorna se item existe dentro da lista.
        /// </summary>
        /// <param name="id">ID único do Posto.</param>
        /// <returns>True se existir - se não false.</returns>
        public bool IsIn(long id)
        {
            bool item = (GetItemById(id) != null);
            return item;
        }
        /// <summary>
        /// Retorna a PostoList de todos os registos sem que seja necessário estancviar um novo objeto.
        /// </summary>
        /// <returns>PostoList com dados vindos da Database ou criados.</returns>
        public static PostoList GetAll()
        {
            // Uses the application-wide Sige3AppBase.Database rather than a passed-in database,
            // unlike SelectAll(db).
            PostoList retorno = new PostoList(Sige3AppBase.Database);
            retorno.SelectAll();
            return retorno;
        }

        #endregion
        #region SELECT BY

        /*
         * Outros SELECT BY com passagem de objetos completos
         */
        public void SelectClientesAcessosETHERNET(RedeEthernet rede)
        {
            // A null network leaves the list unchanged rather than clearing it, and the same holds
            // for the other SelectClientes and SelectDisponiveis methods below.
            if (rede == null)
                return;
            else
                this.SelectRowByClientesAcessosETHERNET(rede.ID);
        }
        public void SelectClientesAcessosMxReader(MxReader rede)
        {
            if (rede == null)
                return;
            else
                this.SelectRowByClientesAcessosMxReader(rede.ID);
        }

        public void SelectClientesRefeitoriosETHERNET(RedeEthernet rede)
        {
            if (rede == null)
                return;
            else
                this.SelectRowByClientesRefeitoriosETHERNET(rede.ID);
        }
        public void SelectClientesRefeitoriosMxReader(MxReader rede)
        {
            if (rede == null)
                return;
            else
                this.SelectRowByClientesRefeitoriosMxReader(rede.ID);
        }

        public void SelectClientesAcessosPonto(AcessoPonto ponto)
        {
            if (ponto == null)
                return;
            else
                this.SelectRowByClientesAcessosPonto(ponto.ID);
        }

        public void SelectClientesAcessosCAN(RedeCanCard rede)
        {
            if (rede == null)
                return;
            else
                this.SelectRowByClientesAcessosCAN(rede.ID);
        }

        public void SelectClientesRefeitoriosCAN(RedeCanCard rede)
        {
            if (rede == null)
                return;
            else
                this.SelectRowByClientesRefeitoriosCAN(rede.ID);
        }

        public void SelectDisponiveisByOperador(Operador op)
        {
            if (op == null)
                return;
            else
                this.SelectRowByDisponiveisOperador(op.ID);
        }

		#endregion
		public static PostoList GetByEstabelecimento(long establecimentoID)
		{
			// Loads every Posto and filters in memory; only entries whose refEstablecimento equals
			// the given ID remain, so an unknown ID yields an empty list.
			PostoList retorno = new PostoList(Sige3AppBase.Database);
			retorno.SelectAll();
			// Walks backwards so RemoveAt(i) never shifts an entry that is still to be checked; a
			// forward loop would skip the element after each removal.
			for (int i = retorno.Count - 1; i >= 0; i--)
			{
				if (retorno[i].refEstablecimento != establecimentoID)
                    retorno.RemoveAt(i);
			}
			return retorno;
		}
		
		public static PostoList GetByEstabelecimento(Establecimento establecimento)
		{
			// A null establishment returns null rather than an empty list, so callers of this
			// overload must check for null.
			if (establecimento == null)
				return null;
			
			PostoList retorno = new PostoList(Sige3AppBase.Database);
			retorno.SelectAll();
			// Same backward walk as the ID overload, so removals do not skip entries.
			for (int i = retorno.Count - 1; i >= 0; i--)
			{
				if (retorno[i].refEstablecimento != establecimento.ID)
					retorno.RemoveAt(i);
			}
			return retorno;
		}
        /// <summary>
        /// Obtém os Postos de destino do utilizador, filtrados do lado da BD.
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        internal static PostoList GetPostoDestinoByUtilizador(long userid)
        {
            PostoList retorno = new PostoList(Sige3AppBase.Database);
            // Filtering happens in the database and is limited to the current school year taken
            // from Sige3AppBase.AnoLectivoID.
            retorno.SelectRowByDestinoByUtilizador(userid, Sige3AppBase.AnoLectivoID);
            return retorno;
        }
	}
}
