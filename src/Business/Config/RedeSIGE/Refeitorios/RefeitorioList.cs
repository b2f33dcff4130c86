/*
 * Typed list of Refeitorio rows with selection helpers and lookups. The instance Select methods
 * clear the list and then fill it through base-class queries keyed by user, agenda, posto,
 * terminal, or booking date and period; a null argument leaves the list empty. Static factories
 * create a list on a database, run one of these selects, and return the list or its first item.
 * IndexOfID, Contains and IsIn find items by a linear scan over the loaded rows by ID.
 */
using System;
using System.Collections.Generic;

using QuabeLor.Business.Utilizadores;
using MioBase = QuabeLor.Sige3.Business.Sige3AppBase;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Types;
using QuabeLor.Sige3.Refeicoes;
using QuabeLor.Sige3.Refeicoes.Agendas;
using MioGUI = QuabeLor.Forms;

namespace QuabeLor.Business.Config.RedeSIGE.Refeitorios
{
    public class RefeitorioList : tblRefeitorioList<Refeitorio>, ItblRefeitorioList
    {

        public RefeitorioList(Sige3Database db)
            : base(db)
        {
            //Initializer
        }

        protected override Refeitorio CreateItem(Sige3Database database)
        {
            return new Refeitorio(database);
        }

        #region ICanBeBinding and ItblRefeitorioList

        /// <summary>
        /// Builds a new List&lt;object&gt; on each read, so adding to or removing from that list
        /// does not change this one.
        /// </summary>
        public List<Object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }

        private List<object> GetAsGeneric()
        {
            List<Object> lst = new List<object>();
            for (int i = 0; i < Count; i++)
            {
                lst.Add(this[i]);
            }
            return lst;
        }

        /// <summary>
        /// Shallow copy: MemberwiseClone copies field values, so reference-type fields are shared
        /// with the original.
        /// </summary>
        public RefeitorioList Clone()
        {
            return (RefeitorioList)MemberwiseClone();
        }

        public bool Contains(ItblRefeitorio item)
        {
            return (IndexOf(item) != -1);
        }


        public new void SelectAll()
        {
            base.SelectAll();
        }

        private void TestEmpty()
        {
            if (Count > 0)
                return;

            Refeitorio cv = new Refeitorio(Database);
            cv.Nome = QuabeLor.Strings.MioResources.Refeitorio;
            cv.Insert();
            Add(cv);
        }

        #endregion

        /// <summary>
        /// Clears first, so a null user gives an empty list instead of keeping rows from an earlier
        /// select.
        /// </summary>
        public void SelectByUtilizador(QuabeLor.Business.Utilizadores.Utilizador ut)
        {
            Clear();
            if (ut == null)
                return;

            this.SelectRowByUtilizador(ut.ID);
        }

        /// <summary>
        /// Same clear-then-filter pattern as SelectByUtilizador, keyed by the agenda's ID.
        /// </summary>
        public void SelectByRefeicaoAgenda(ItblRefeicaoAgenda agenda)
        {
            Clear();
            if (agenda == null)
                return;

            this.SelectRowByRefeicaoAgenda(agenda.ID);
        }

        private void SelectRowByPosto(long postoid)
        {
            base.SelectRowByPosto(postoid);
        }

        /// <summary>
        /// Returns the first index whose ID matches and skips null slots; the loop condition stops
        /// as soon as index is set. Example: IDs [5, null, 9] with ID 9 give 2, and an ID that is
        /// not present gives -1.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int index = -1;
            for (int i = 0; i < Count && index == -1; i++)
            {
                if (this[i] != null)
                {
                    if (this[i].ID == ID)
                        index = i;
                }
            }
            return index;
        }


        /// <summary>
        /// Null gives -1, so Contains(null) is false.
        /// </summary>
        public int IndexOf(ItblRefeitorio item)
        {
            if (item == null)
                return -1;
            return IndexOfID(item.ID);
        }

        public static RefeitorioList SelectAll(Sige3Database db)
        {
            RefeitorioList lst = new RefeitorioList(db);
            lst.SelectAll();
            return lst;
        }

        /// <summary>
        /// Uses new to hide the base method and forwards the call to the base implementation
        /// unchanged.
        /// </summary>
        public new void SelectByMarcacaoData(DateTime Data, long periodoid)
        {
            base.SelectByMarcacaoData(Data, periodoid);
        }

        public new void SelectByMarcacao(long produtoid, DateTime Data, long periodoid)
        {
            base.SelectByMarcacao(produtoid, Data, periodoid);
        }




        public static Refeitorio GetDefault(Sige3Database db)
        {
            RefeitorioList lst = SelectAll(db);
            return lst[0];
        }

        /// <summary>
        /// The result starts with the agenda's own refeitorio (refRefeitorio), then adds each
        /// refeitorio linked through RefeicaoAgendaRefeitorio rows; the full refeitorio list is
        /// passed to that lookup. If the own refeitorio is not found, a null entry is added, which
        /// IndexOfID and IsIn skip. Duplicates are not removed.
        /// </summary>
        internal static RefeitorioList GetByRefeicaoAgenda(RefeicaoAgenda agenda)
        {
            if (agenda == null)
                return new RefeitorioList(MioBase.Database);

            RefeicaoAgendaRefeitorioList lst = RefeicaoAgendaRefeitorioList.GetByRefeicaoAgenda(agenda, SelectAll(agenda.Database));
            RefeitorioList lstref = new RefeitorioList(agenda.Database);
            lstref.Add(Config.RedeSIGE.Refeitorios.Refeitorio.GetByID(lstref.Database, agenda.refRefeitorio));
            foreach (RefeicaoAgendaRefeitorio refefe in lst)
            {
                lstref.Add(refefe.Refeitorio);
            }
            return lstref;
        }

        /// <summary>
        /// Searches only the items already loaded, with no database access. Returns null when
        /// nothing matches.
        /// </summary>
        public Refeitorio GetByID(long id)
        {
            foreach (Refeitorio rf in this)
            {
                if (rf.ID == id)
                    return rf;
            }
            return null;
        }

        internal static RefeitorioList GetByUtilizador(Sige3Database db, Utilizador ut)
        {
            RefeitorioList lst = new RefeitorioList(db);
            lst.SelectByUtilizador(ut);
            return lst;
        }



        /// <summary>
        /// Like Contains(long), but stops at the first match directly and skips null items.
        /// </summary>
        internal bool IsIn(long id)
        {
            foreach (Refeitorio rf in this)
                if (rf != null)
                    if (rf.ID == id)
                        return true;
            return false;
        }

        /// <summary>
        /// Summary label: empty for no items, the single name for one item, and the first name
        /// followed by "..." for two or more. Example: ['Norte', 'Sul'] gives 'Norte...'.
        /// </summary>
        internal string GetNome()
        {
            if (Count == 0)
                return "";
            else if (Count == 1)
                return this[0].Nome;
            else
                return this[0].Nome + "...";
        }

        #region IDBEntityListBase Members

        /// <summary>
        /// Forwards to the base implementation unchanged, hiding it with new.
        /// </summary>
        public new void GetUpdates(DateTime LastUpdate)
        {
            base.GetUpdates(LastUpdate);
        }

        #endregion


        /// <summary>
        /// With no user, the booking lookup by date and period runs only when the
        /// RefeicoesVendasDinheiro parameter is on. Otherwise, and whenever periodo is null, the
        /// list is returned empty. With a user, the lookup is narrowed to that user's bookings.
        /// </summary>
        internal static RefeitorioList GetByUtilizadorDataPeriodo(Utilizador _parent, DateTime data, ItblRefeicaoPeriodo periodo)
        {
            RefeitorioList lst = new RefeitorioList(MioBase.Database);
            if (_parent==null && !MioApplication.Params.RefeicoesVendasDinheiro)
                return lst;
            if (periodo == null)
                return lst;
            if (_parent==null)
                lst.SelectByMarcacaoData(data, periodo.ID);
            else
                lst.SelectByMarcacaoUtilizador(_parent.ID, data, periodo.ID);
            return lst;
        }

        public bool Contains(long ID)
        {
            return IndexOfID(ID) >= 0;
        }

        public string ItemTypeName
        {
            get { return ItemType.Name; }
        }

        public Type ItemType
        {
            get { return typeof(Refeitorio); }
        }

        #region Web

        int _Pages;

        public int Pages
        {
            get { return _Pages; }
            set { _Pages = value; }
        }
        
        #endregion

        /// <summary>
        /// A null posto gives an empty list, and no query is run.
        /// </summary>
        public static RefeitorioList GetRefeitorioByPosto(Posto posto)
        {
            RefeitorioList lst = new RefeitorioList(MioBase.Database);
            if (posto == null)
                return lst;
            lst.SelectRowByPosto(posto.ID);
            return lst;
        }

        /// <summary>
        /// Returns the name of the first refeitorio found for the posto ID, or an empty string when
        /// there is none. Further matches are ignored.
        /// </summary>
        public static string GetRefeitoriosNomeByPosto(long id)
        {
            RefeitorioList lst = new RefeitorioList(MioBase.Database);
            lst.SelectRowByPosto(id);
            if (lst.Count > 0)
                return lst[0].Nome;
            else
                return "";
        }

        /// <summary>
        /// Returns null when no refeitorio is tied to the terminal ID; otherwise returns the first
        /// match.
        /// </summary>
        internal static Refeitorio GetByTerminal(long id)
        {
            RefeitorioList lst = new RefeitorioList(MioBase.Database);
            lst.SelectRowByBTerminal(id);
            if (lst.Count == 0)
                return null;
            else
                return lst[0];
        }
    }
}
