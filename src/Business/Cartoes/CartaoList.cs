/*
 * Wraps the card table as a typed list of Cartao. Instance Select methods clear the list and fill
 * it through the base class's SelectRow queries, and some then drop rows in memory, such as
 * unassigned cards or cards of the wrong type. Static factories build a fresh list, usually on the
 * application-wide Sige3AppBase.Database, run one query and return it. IndexOf and Contains match
 * by CartaoID rather than by reference, so separately loaded objects for the same row count as the
 * same card. Save, Activar, Libertar and Delete apply the per-card operation to the loaded items,
 * and Save and Delete skip some of them.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Utilizadores.Grupos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Types;
using QuabeLor.Business.Turmas;
using QuabeLor.Types.Enums2;

namespace QuabeLor.Business.Cartoes
{
    public class CartaoList : tblCartaoList<Cartao>
    {
        public CartaoList(Sige3Database db) : base(db) { }
        /// <summary>
        /// Binds to the application-wide database, so a list built this way cannot target another
        /// Sige3Database; the given Cartao objects are added as they are, not copied.
        /// </summary>
        public CartaoList(List<Cartao> list) : this(Sige3.Business.Sige3AppBase.Database)
        {
            AddRange(list);
        }
        /// <summary>
        /// Builds a new List&lt;object&gt; on every read, holding the same Cartao references in the
        /// same order; adding to or removing from the returned list does not touch this one.
        /// </summary>
        public List<object> AsGeneric { get { return GetAsGeneric(); } }
        private List<object> GetAsGeneric()
        {
            List<object> tmp = new List<object>();
            for (int k = 0; k < Count; k++)
                tmp.Add(this[k]);
            return tmp;
        }

        protected override Cartao CreateItem(Sige3Database database)
        {
            return new Cartao(database);
        }
        /// <summary>
        /// Shallow copy: the new list shares this list's database and its Cartao objects, so a card
        /// edited through either list shows the change in both, while adding or removing items does
        /// not carry over.
        /// </summary>
        public CartaoList Clone()
        {
            CartaoList clone = new CartaoList(this.Database);
            for (int i = 0; i < this.Count; i++)
                clone.Add(this[i]);
            return clone;
        }
        
        public bool Contains(Cartao item)
        {
            return (IndexOf(item) != -1);
        }

        /// <summary>
        /// Neither this nor SelectFreeByTipo calls Clear first, unlike the Select methods below.
        /// </summary>
        public void SelectAllFree()
        {
            SelectRowAllFree();
        }
        public void SelectFreeByTipo(int tipo)
        {
            SelectRowFreeByTipo(tipo);
        }
        /// <summary>
        /// A null user leaves the list empty rather than throwing, because Clear runs before the
        /// check; SelectByGrupo and SelectByGrupoTurma do the same for null arguments.
        /// </summary>
        public void SelectByUtilizador(Utilizador ut)
        {
            Clear();
            if (ut == null)
                return;
            SelectRowByUtilizadorID(ut.UtilizadorID);
        }
        public void SelectByCardNumber(Int64 cardNumber)
        {
            this.Clear();
            SelectRowByCardNumber(cardNumber);
        }
        public void SelectBySerial(string serial)
        {
            Clear();
            SelectRowBySerial(serial);
        }
        public void SelectByGrupo(UtilizadorGrupo grupo)
        {
            this.Clear();
            
            if (grupo == null)
                return;
            SelectRowByGrupo(grupo.UtilizadorGrupoID);
        }
        public void SelectByGrupoTurma(UtilizadorGrupo grupo, Turma turma)
        {
            this.Clear();
            if (grupo == null)
                return;
            if (turma == null)
                return;
            SelectRowByGrupoTurma(grupo.UtilizadorGrupoID, turma.TurmaID);
        }

        public int IndexOf(Cartao cartao)
        {
            if (cartao == null)
                return -1;
            return IndexOfID(cartao.CartaoID);
        }
        /// <summary>
        /// Returns the first matching index; the loop condition stops once pos is set, so with
        /// duplicate IDs the later ones are never reached, and an empty list gives -1.
        /// </summary>
        public int IndexOfID(Int64 ID)
        {
            int pos = -1;
            for (int i = 0; i < this.Count && pos == -1; i++)
                if (this[i].CartaoID == ID)
                    pos = i;
            return pos;
        }
        public int IndexOfCardNumber(Int64 cardnumber)
        {
            int pos = -1;
            for (int i = 0; i < this.Count && pos == -1; i++)
                if (this[i].CardNumber == (int)cardnumber)
                    pos = i;
            return pos;
        }
        public void SelectAtribuidosFPI()
        {
            Clear();
            SelectRowByAtribuidosFPI();        
        }
        /// <summary>
        /// Loads every card, then drops those whose refUtilizador is 0, keeping only assigned ones;
        /// walking from the end means RemoveAt only shifts items already checked, so none is
        /// skipped.
        /// </summary>
        public void SelectAtribuidos()
        {
            Clear();
            SelectAll();
            for (int i = this.Count -1; i >= 0; i--)
            {
                if (this[i].refUtilizador == 0)
                    this.RemoveAt(i);
            }
      }
        /// <summary>
        /// Builds on SelectAtribuidos, so only assigned cards whose Tipo.Tipo equals the enum's
        /// integer value remain.
        /// </summary>
        public void SelectAtribuidosByTipo(CartaoTipoEnum tipo)
        {
            Clear();
            SelectAtribuidos();
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (this[i].Tipo.Tipo != (int)tipo)
                    this.RemoveAt(i);
            }
        }
        public static CartaoList SelectByCartaoEstado(CartaoEstados estado)
        {
            CartaoList list = new CartaoList(Sige3.Business.Sige3AppBase.Database);
            list.SelectRowAllByEstado((int)estado);
            return list;
        }
        /// <summary>
        /// Free cards of type code 2; SelectVisitanteFree does the same with code 3, and both use
        /// the database passed in rather than the application-wide one.
        /// </summary>
        public static CartaoList SelectSubstituicaoFree(Sige3Database db)
        {
            CartaoList list = new CartaoList(db);
            list.SelectFreeByTipo(2);
            return list;
        }
        public static CartaoList SelectbyCardNumberOcupados(Sige3Database db, Int64 cardnumber)
        {
            CartaoList list = new CartaoList(db);
            list.SelectRowByCardNumberOcupados(cardnumber);
            return list;
        }
        public static CartaoList GetAll()
        {
            CartaoList list = new CartaoList(Sige3.Business.Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }
        public static CartaoList GetAllEstadoNormal()
        {
            
            CartaoList list = new CartaoList(Sige3.Business.Sige3AppBase.Database);

            list.SelectRowAllByEstado((int)CartaoEstados.NORMAL);
            return list;
        }
        public static CartaoList SelectVisitanteFree(Sige3Database db)
        {
            CartaoList list = new CartaoList(db);
            list.SelectFreeByTipo(3);
            return list;
        }
        /// <summary>
        /// Cards with CartaoID 0 are skipped, so only items that already have an ID are written,
        /// one Update call each.
        /// </summary>
        public void Save()
        {
            foreach (Cartao tmp in this)
                if(tmp.CartaoID != 0)tmp.Update();
        }
        public void Activar()
        {
            foreach (Cartao tmp in this)
                tmp.Activar();
        }
        public void Libertar()
        {
            foreach (Cartao tmp in this)
                tmp.Libertar();
        }
        /// <summary>
        /// Removes every card whose TipoAsInt matches, not just the first; iterating backwards
        /// keeps RemoveAt from skipping items.
        /// </summary>
        public void RemoveTipo(int tipo)
        {
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (this[i].TipoAsInt == tipo)
                    this.RemoveAt(i);
            }
        }
        /// <summary>
        /// Appends the free cards of that type from the application-wide database without checking
        /// for ones already in the list; RemoveTipo followed by AddTipo swaps one type's cards for
        /// the currently free ones.
        /// </summary>
        public void AddTipo(int tipo)
        {
            CartaoList list = new CartaoList(Sige3.Business.Sige3AppBase.Database);
            list.SelectFreeByTipo(tipo);
            for (int i = 0; i < list.Count; i++)
            {
                this.Add(list[i]);
            }
        }
        internal int IndexOfUtilizadorID(Int64 ID)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].refUtilizador == ID)
                    return i;
            }
            return -1;
        }
        /// <summary>
        /// Returns the first card in NORMAL state in list order, or null if there is none.
        /// </summary>
        internal Cartao ExisteNormal()
        {
            for (int i = 0; i < this.Count; i++)
            {
                if(this[i].Estado == CartaoEstados.NORMAL)
                    return this[i];
            }
            return null;
        }
        /// <summary>
        /// True when no loaded card has this number, or when the first card with it is deleted,
        /// unassigned (refUtilizador 0) and in NORMAL state; any other first match gives false.
        /// Example: a number held by a deleted, unassigned NORMAL card counts as free, but the same
        /// card still assigned to user 7 makes it taken. Only cards already in this list are
        /// checked.
        /// </summary>
        public bool VerificaCartaoNumberLivre(Int64 cardnumber)
        {
            Int64 pos = IndexOfCardNumber(cardnumber);
            if (pos != -1)
            {
                if (this[(int)pos].deleted == Deleteds.Deleted && this[(int)pos].refUtilizador == 0 && this[(int)pos].Estado == CartaoEstados.NORMAL)
                    return true;
                else
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Adds to lista the user of each card returned by GetUpdates(data), skipping unassigned
        /// cards and users whose ID lista already holds, then returns that same lista, so the
        /// caller's list is changed in place.
        /// </summary>
        internal static UtilizadorList SelectByUtilizadoresByDate(Sige3Database db, DateTime data, UtilizadorList lista)
        {
            CartaoList list = new CartaoList(db);
            list.GetUpdates(data);
            for (int i = 0; i < list.Count; i++) { 
                if (list[i].refUtilizador != 0)
                    {
                        if(lista.IndexOfID(list[i].refUtilizador) == -1)
                            lista.Add(list[i].Utilizador);
                    }
            }
            return lista;
        }
        
        public static CartaoList GetAtribuidosAfterDate(DateTime data)
        {
            CartaoList list = new CartaoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.SelectAtribuidosAfterDate(data);
            return list;
        }
        /// <summary>
        /// Unlike GetByUser, this takes a raw ID and then applies Filter with a predicate that is
        /// true only for NORMAL cards.
        /// </summary>
        public static CartaoList GetByUserID(Int64 id)
        {
           
                CartaoList list = new CartaoList(Sige3.Business.Sige3AppBase.Database);
            
                list.SelectRowByUtilizadorID(id);
                list.Filter(delegate(Cartao p) { return p.Estado == CartaoEstados.NORMAL; });
                return list;
        }
        public static CartaoList GetByUser(Utilizador u)
        {

            CartaoList list = new CartaoList(Sige3.Business.Sige3AppBase.Database);

            list.SelectByUtilizador(u);
            return list;
        }
        /// <summary>
        /// Queries only free cards of type p, the same as calling SelectFreeByTipo on a new list.
        /// </summary>
        public static CartaoList GetByTipo(int p)
        {
            CartaoList list = new CartaoList(Sige3.Business.Sige3AppBase.Database);
            list.SelectRowFreeByTipo(p);
            return list;
        }
        public static CartaoList GetAllFree()
        {
            CartaoList list = new CartaoList(Sige3.Business.Sige3AppBase.Database);
            list.SelectRowAllFree();
            return list;
        }
        public static CartaoList GetAllFreeByEstado(CartaoEstados estado)
        {
            CartaoList list = new CartaoList(Sige3.Business.Sige3AppBase.Database);
            list.SelectRowAllFreeByEstado((int)estado);
            return list;
        }
      
        /// <summary>
        /// Cards with AutoBlock set are left alone; every other card gets its own Delete call.
        /// </summary>
        public void Delete()
        {
            for (int i = 0; i < this.Count; i++)
            { 
                if (this[i].AutoBlock == false)
                {
                    this[i].Delete();
                }
            }
        }
     
        /// <summary>
        /// For each card, keeps only the latest history entry that has a card, scanning from the
        /// end of that user's history for its technology type. Cards without a user are skipped.
        /// </summary>
        public CartaoHistoricoList GetHistoricoList()
        {
            CartaoHistoricoList list = new CartaoHistoricoList(this.Database);
               for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].Utilizador == null)
                        continue;
                    CartaoHistoricoList lista = new CartaoHistoricoList(this.Database);
                    // Queried once per card that has a user, so the history table is read once for
                    // each such card.
                    lista.SelectRowByUtilizadorTipoNormal(this[i].Utilizador.ID, this[i].refTipoTecnologia);
                    
                    if (lista.Count > 0)
                    {
                        for (int j = lista.Count -1; j >= 0; j--)
                        {
                            if (lista[j].Cartao != null)
                            {
                                    list.Add(lista[j]);
                                    break;
                            }
                        }
                    }
            }        
            return list;
        }

        /// <summary>
        /// Two passes set the priority: first a NORMAL, active card, and only if none exists a
        /// NORMAL, blocked one. AutoBlock cards are excluded from both passes, and null means
        /// neither kind was found. Example: with [blocked, active], the active card at index 1 wins
        /// over the blocked one at index 0.
        /// </summary>
        internal Cartao GetNormalOUBloqueado()
        {
            //Normal, Activo
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].IsNormal && this[i].IsActivo && !this[i].AutoBlock)
                    return this[i];
            }
            //Normal Bloqueado
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].IsNormal && this[i].IsBloqueado && !this[i].AutoBlock)
                    return this[i];
            }

            return null;
        }

        /// <summary>
        /// One past the value from Cartao.GetLastNumber; if that returns 1041, the default is 1042.
        /// </summary>
        public static Int64 DefaultCardNumber()
        {
            return Cartao.GetLastNumber() + 1;
        }
    }
}
