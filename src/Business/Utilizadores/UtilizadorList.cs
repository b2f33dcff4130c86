/*
 * Holds a list of Utilizador records and fills it from the database through row queries inherited
 * from tblUtilizadorList, then refines the results in memory. Many instance Select methods first
 * call Clear, return an empty list for a null argument, and pass IDs plus
 * Sige3AppBase.AnoLectivoID (the current school year) to a base row query. Static factories create
 * a new list, run one select on it and return it; some of them then sort by name. Other methods
 * merge or subtract lists by UtilizadorID, attach cards or accounts to users already loaded, or
 * scan loaded users for dates, totals or indexes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using QuabeLor;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

using QuabeLor.Business.NotasFaltas;
using QuabeLor.Data;
using QuabeLor.Business.Turmas;
using QuabeLor.Types.Enums2;
using QuabeLor.Business.Utilizadores.Grupos;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Salas;
using QuabeLor.Business.Utilizadores.Horarios;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores.Avencas;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Business.Taxes.IRS;
using QuabeLor.Business.Cartoes;
using QuabeLor.Business.Utilizadores.Adultos;
using QuabeLor.Business.Cartoes.Pedidos;
using QuabeLor.Business.Escaloes;
using QuabeLor.Business.ControloAcessos;

namespace QuabeLor.Business.Utilizadores
{
    /// <summary>
    /// Matching throughout this class is by UtilizadorID rather than by object reference, so two
    /// instances loaded separately for the same record count as the same user.
    /// </summary>
    public class UtilizadorList : tblUtilizadorList<Utilizador>, IGetUpdates<UtilizadorList>, ItblUtilizadorList
    {
        /// <summary>
        /// Backing field for Pages; it is only read and written through that property.
        /// </summary>
        int _Pages;
        /// <summary>
        /// Optional hook used by NewItem; while null, NewItem builds a plain Utilizador on this
        /// list's Database.
        /// </summary>
        BLListNewItem OnNewItem = null;
        /// <summary>
        /// Optional hook used by AddItem; while null, AddItem appends to this list itself.
        /// </summary>
        BLListAddItem OnAddItem = null;

        #region Construtor
        public UtilizadorList(Sige3Database db)
            : base(db)
        {
        }

        #endregion Construtor

        #region Overrides
        /// <summary>
        /// Override that makes the base list produce Utilizador items bound to the given database.
        /// </summary>
        protected override Utilizador CreateItem(Sige3Database database)
        {
            return new Utilizador(database);
        }
        #endregion Overrides

        #region Interface IStaticUtilizadores

        /// <summary>
        /// Linear scan comparing ID values, so a different instance of the same record still
        /// returns true. A null argument returns false instead of throwing.
        /// </summary>
        public bool Contains(Utilizador ut)
        {
            if (ut == null) return false;
            foreach (Utilizador u in this)
            {
                if (u.ID == ut.ID) return true;
            }
            return false;
        }
        /// <summary>
        /// Each read builds a new List&lt;object&gt; from the current items, so adding to or
        /// removing from the returned list does not change this one.
        /// </summary>
        public List<Object> AsGeneric
        {
            get
            {
                return GetGenericList();
            }
        }

        List<object> GetGenericList()
        {
            List<object> ret = new List<object>();
            for (int i = 0; i < Count; i++) ret.Add(this[i]);
            return ret;
        }

        /// <summary>
        /// When a hook is set, its result is cast to Utilizador, so a hook returning any other type
        /// makes this throw InvalidCastException.
        /// </summary>
        private Utilizador NewItem()
        {
            if (OnNewItem == null) return new Utilizador(Database);
            else return (Utilizador)OnNewItem(Database);
        }

        public void SetNewItem(BLListNewItem method)
        {
            OnNewItem = method;
        }

        /// <summary>
        /// A set hook replaces the Add call completely, so the item reaches this list only if the
        /// hook adds it.
        /// </summary>
        private void AddItem(Utilizador ut)
        {
            if (OnAddItem == null) this.Add(ut);
            else OnAddItem(ut);
        }

        public void SetAddItem(BLListAddItem method)
        {
            OnAddItem = method;
        }
        #endregion Interface IStaticUtilizadores

        /// <summary>
        /// Clears first, so a null product leaves the list empty. Each UtilizadorAvenca for the
        /// product supplies its user, and the ID check in Contains keeps a user with several
        /// avenças for that product to one entry.
        /// </summary>
        private void SelectByAvencas(Produto prod)
        {
            Clear();

            if (prod == null) return;

            UtilizadorAvencaList avencas = UtilizadorAvencaList.SelectByProduto(Database, prod);
            foreach(UtilizadorAvenca vi in avencas)
                if(!Contains(vi.Utilizador)) this.Add(vi.Utilizador);
        }

        /// <summary>
        /// Builds the union of the members of every group in utlist, then the members of every
        /// class in tlist, in that order. IndexOf compares by UtilizadorID, so a student who is in
        /// both a group and a class, or in two groups, is added only the first time they are met.
        /// Neither argument may be null.
        /// </summary>
        public void SelectAlunosByTurmaGrupo(TurmaList tlist, UtilizadorGrupoList utlist)
        {
            Clear();
            for(int i=0;i<utlist.Count;i++)
            {
                for(int j=0;j<utlist[i].Utilizadores.Count;j++)
                {
                    if (this.IndexOf(utlist[i].Utilizadores[j]) == -1)
                        this.Add(utlist[i].Utilizadores[j]);
                }
            }
            for (int i = 0; i < tlist.Count; i++)
            {
                for (int j = 0; j < tlist[i].Utilizadores.Count; j++)
                {
                    if (this.IndexOf(tlist[i].Utilizadores[j]) == -1)
                        this.Add(tlist[i].Utilizadores[j]);
                }
            }
        }

        /// <summary>
        /// Appends users from ulist after the group and class members, skipping any whose
        /// UtilizadorID is already present. Example: group members {1,2}, class members {2,3} and
        /// ulist {3,4} give 1,2,3,4.
        /// </summary>
        public void SelectAlunosByTurmaGrupoUtilizador(TurmaList tlist, UtilizadorGrupoList utlist, UtilizadorList ulist)
        {
            Clear();
            SelectAlunosByTurmaGrupo(tlist, utlist);
            for(int i=0;i<ulist.Count;i++)
            {
                if (this.IndexOf(ulist[i]) == -1)
                    this.Add(ulist[i]);
            }
        }

        /// <summary>
        /// Clears before delegating to the hidden base method, so users from an earlier select are
        /// not kept next to the new matches.
        /// </summary>
        public new void SelectByWindowsUserName(string UserName)
        {
            Clear();
            base.SelectByWindowsUserName(UserName);
        }
        /// <summary>
        /// Group members come first, then users from ulist not already present by UtilizadorID.
        /// </summary>
        public void SelectUtilizadoresByGrupoUtilizador(UtilizadorGrupoList utlist, UtilizadorList ulist)
        {
            Clear();
            SelectUtilizadoresByGrupo(utlist);
            for(int i=0;i<ulist.Count;i++)
            {
                if (this.IndexOf(ulist[i]) == -1)
                    this.Add(ulist[i]);
            }
        }
        /// <summary>
        /// Union of the members of all groups in utlist, keeping the first occurrence of each
        /// UtilizadorID in group order.
        /// </summary>
        public void SelectUtilizadoresByGrupo(UtilizadorGrupoList utlist)
        {
            Clear();
            for (int i = 0; i < utlist.Count; i++)
            {
                for (int j = 0; j < utlist[i].Utilizadores.Count; j++)
                {
                    if (IndexOf(utlist[i].Utilizadores[j]) == -1)
                        this.Add(utlist[i].Utilizadores[j]);
                }
            }
        }
        /// <summary>
        /// Unlike the selects that call Clear themselves, these thin wrappers leave any clearing to
        /// the base row query they call.
        /// </summary>
        public new void SelectAcompanhantes()
        {
            SelectRowAcompanhantes();
        }

        /// <summary>
        /// The enum is passed to the base query as its underlying int value.
        /// </summary>
        public new void SelectbyTipoConta(ContaTipos tipo)
        {
            SelectRowByTipoConta((int)tipo);
        }
        public new void SelectComCredito()
        {
            SelectRowComCredito();
        }
        public new void SelectByUPD(DateTime UPD)
        {
            SelectRowByUPD(UPD);
        }

        /// <summary>
        /// Clears first and returns empty for a null room. Each HorarioSalaProfessor row for the
        /// room adds its Professor without an ID check, so a teacher who appears on several rows is
        /// added once per row.
        /// </summary>
        public void SelectProfessoresBySala(Sala sala)
        {
            Clear();

            if (sala == null) return;

            HorarioSalaProfessorList hprof = new HorarioSalaProfessorList(Database);
            hprof.SelectBySala(sala);
            for (int i = 0; i < hprof.Count; i++)
            {
                this.Add(hprof[i].Professor);
            }
        }

        /// <summary>
        /// Filters by the turno's ProdTurnoID, limited to the current school year.
        /// </summary>
        public void SelectByTurno(QuabeLor.Business.Produtos.Refeicoes.ProdTurno turno)
        {
            Clear();

            if (turno == null) return;

            base.SelectRowByTurno(turno.ProdTurnoID, Sige3AppBase.AnoLectivoID);
        }

        /// <summary>
        /// Loads all users for the current school year through the base processo query.
        /// </summary>
        public void SelectAllByProcesso()
        {
            SelectRowAllByProcesso(Sige3AppBase.AnoLectivoID);
        }
        public new void SelectAllByNome()
        {
            SelectRowAllByNome(Sige3AppBase.AnoLectivoID);
        }
        public new void SelectNonOperators()
        {
            SelectRowAllNotOperador(Sige3AppBase.AnoLectivoID);
        }

        /// <summary>
        /// Passes the BI string straight to the base row query.
        /// </summary>
        public new void SelectByBI(string BI)
        {
            SelectRowByBI(BI);
        }

        /// <summary>
        /// Loads every card once from the application-wide database and hands each user a new,
        /// empty card list. Each user then takes the cards whose refUtilizador matches their
        /// UtilizadorID, so a card goes to the first user that claims it and later users scan a
        /// smaller pool. Example: with cards for users 5, 7 and 5, user 5 receives two cards and
        /// user 7 scans only the one card left.
        /// </summary>
        public void FillCartao()
        {
            CartaoList cartoes = new CartaoList(Sige3AppBase.Database);
            cartoes.SelectAll();
            foreach (Utilizador ut in this)
            {
                ut.InitEmptyCartaoList();
                // Runs from the end of the list so that RemoveAt does not shift cards that are
                // still to be checked.
                for (int i = cartoes.Count - 1; i >= 0; i--)
                {
                    if (cartoes[i].refUtilizador == ut.UtilizadorID)
                    {
                        ut.Cartoes.Add(cartoes[i]);
                        // Taking the matched card out of the pool keeps each card from being given
                        // to more than one user.
                        cartoes.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the turma and grupo selects, these type and card wrappers do not call Clear here.
        /// </summary>
        public new void SelectByTipo(UtilizadorTipos Tipo)
        {
            base.SelectRowByTipo((int)Tipo);
        }
        public new void SelectDentroByTipo(UtilizadorTipos Tipo)
        {
            base.SelectRowDentroByTipo((int)Tipo);
        }

        public new void SelectComCartao()
        {
            base.SelectRowComCartao();
        }
        public new void SelectSemCartao(long anolectivoid)
        {
            base.SelectRowSemCartao(anolectivoid);
        }
        public new void SelectComCartaoByTipo(UtilizadorTipos tipo)
        {
            base.SelectRowComCartaoByTipo((int)tipo);
        }
        /// <summary>
        /// Clears, returns empty for a null class, and otherwise filters by the given type together
        /// with the class's TurmaID.
        /// </summary>
        public void SelectByGrupoTipoTurma(UtilizadorTipos tipo, Turma turma)
        {
            Clear();

            if (turma == null) return;

            base.SelectRowByTipoTurma((int)tipo, turma.TurmaID);
        }
        /// <summary>
        /// Same query as SelectByGrupoTipoTurma, with the int value of UtilizadorNotaTipo.Aluno as
        /// the type.
        /// </summary>
        public void SelectAlunosByTurma(Turma turma)
        {
            Clear();

            if (turma == null) return;

            base.SelectRowByTipoTurma((int)UtilizadorNotaTipo.Aluno, turma.TurmaID);
        }
        /// <summary>
        /// Shortcut for SelectByTipo with UtilizadorTipos.visitante; SelectVisitantesDentro calls
        /// SelectDentroByTipo with the same type.
        /// </summary>
        public void SelectVisitantes()
        {
            SelectByTipo(UtilizadorTipos.visitante);
        }
        public void SelectVisitantesDentro()
        {
            SelectDentroByTipo(UtilizadorTipos.visitante);
        }

        public void SelectProfessores()
        {
            SelectByTipo(UtilizadorTipos.professor);
        }
        /// <summary>
        /// Clears, returns empty for a null terceiro, and otherwise filters by TerceiroID.
        /// </summary>
        public void SelectByTerceiro(Terceiro terceiro)
        {
            Clear();

            if (terceiro == null) return;

            base.SelectRowByTerceiro(terceiro.TerceiroID);
        }
        public void SelectBySemGrupo()
        {
            Clear();
            base.SelectRowBySemGrupo();
        }
        /// <summary>
        /// Users without a class in the current school year; SelectBySemTurmaByAnoLectivo runs the
        /// same query for a given year.
        /// </summary>
        public void SelectBySemTurma()
        {
            Clear();
            base.SelectRowBySemTurma(Sige3AppBase.AnoLectivoID);
        }
        /// <summary>
        /// anoLectivo must not be null, because its ID is read without a check.
        /// </summary>
        public void SelectBySemTurmaByAnoLectivo(AnoLectivo anoLectivo)
        {
            Clear();
            base.SelectRowBySemTurma(anoLectivo.ID);
        }
        /// <summary>
        /// Clears, returns empty for a null escalao, and otherwise filters by EscalaoID with
        /// Sige3AppBase.AnoLectivoID as the year.
        /// </summary>
        public void SelectByEscalao(dbEscalao escalao, long anoLectivoID)
        {
            Clear();

            if (escalao == null) return;

            base.SelectRowByEscalao(escalao.EscalaoID, Sige3AppBase.AnoLectivoID);
        }
        public new void SelectByExternalID(string ExternalID)
        {
            Clear();
            base.SelectRowByExternalID(ExternalID);
        }
        public new void SelectByE360ID(string ExternalID)
        {
            Clear();
            base.SelectRowByE360ID(ExternalID);
        }

        /// <summary>
        /// Clears, returns empty for a null group, and otherwise loads the group's members for the
        /// current school year.
        /// </summary>
        public void SelectByGrupo(UtilizadorGrupo grupo)
        {
            Clear();

            if (grupo == null) return;

            base.SelectRowByGrupo(grupo.UtilizadorGrupoID, Sige3AppBase.AnoLectivoID);
        }
        /// <summary>
        /// anolectivo is read only when grupo is not null, and in that case it must not be null.
        /// </summary>
        public void SelectByGrupoAnoLectivo(UtilizadorGrupo grupo, AnoLectivo anolectivo)
        {
            Clear();
            if (grupo == null) return;

            base.SelectRowByGrupo(grupo.UtilizadorGrupoID, anolectivo.ID);
        }
        public void SelectAutorizadoRefeitorioByPosto(QuabeLor.Business.Config.RedeSIGE.Postos.Posto posto)
        {
            Clear();
            if (posto == null) return;
            base.SelectAutorizadoRefeitorioByPosto(posto.PostoID);
        }

        /// <summary>
        /// Same as SelectByGrupo, but passes 0 where the other group selects pass a school-year ID.
        /// </summary>
        public void SelectByGrupoTodosAnoLectivos(UtilizadorGrupo grupo)
        {
            Clear();

            if (grupo == null) return;

            base.SelectRowByGrupo(grupo.UtilizadorGrupoID, 0);
        }
        /// <summary>
        /// Returns an empty list if either the group or the class is null; otherwise filters by
        /// both IDs in the current school year.
        /// </summary>
        public void SelectByGrupoTurma(UtilizadorGrupo grupo, Turma turma)
        {
            Clear();

            if (grupo == null) return;
            if (turma == null) return;

            base.SelectRowByGrupoTurma(grupo.UtilizadorGrupoID, turma.TurmaID, Sige3AppBase.AnoLectivoID);
        }
        /// <summary>
        /// Group members who have no class in the current school year; a null group gives an empty
        /// list.
        /// </summary>
        public void SelectByGrupoSemTurma(UtilizadorGrupo grupo)
        {
            Clear();

            if (grupo == null) return;

            base.SelectRowByGrupoSemTurma(grupo.UtilizadorGrupoID, Sige3AppBase.AnoLectivoID);
        }
        /// <summary>
        /// Clears, returns empty for a null class, and otherwise filters by TurmaID with no
        /// school-year argument.
        /// </summary>
        public void SelectByTurma(Turma turma)
        {
            Clear();

            if (turma == null) return;

            base.SelectRowByTurma(turma.TurmaID);
        }
       
        public new void SelectByCodigo(string Codigo)
        {
            Clear();
            base.SelectByCodigo(Codigo);
        }

        public new void SelectRowAllToNewOperador()
        {
            base.SelectRowAllToNewOperador();
        }

        /// <summary>
        /// Linear scan that returns the position of the first item with the given UtilizadorID, or
        /// -1 when no item has it.
        /// </summary>
        public int IndexOfID(long ID)
        {

            for (int i = 0; i < Count; i++)
                if (this[i].UtilizadorID == ID)
                    return i;
                
            return -1;
        }

        /// <summary>
        /// Position is found by UtilizadorID, and a null item gives -1. The merge methods above
        /// rely on this to skip users already present.
        /// </summary>
        public int IndexOf(Utilizador item)
        {
            if (item == null) return -1;
            return IndexOfID(item.UtilizadorID);
        }

        /// <summary>
        /// Reorders the list in place, comparing names through SortNomeComp.
        /// </summary>
        public void SortByNome()
        {
            this.Sort(
                new Comparison<Utilizador>(
                    (ut1,ut2) => SortNomeComp(ut1,ut2)
                    )
                );
        }

        /// <summary>
        /// Reorders the list in place, comparing Processo numbers through CompProcesso.
        /// </summary>
        public void SortByProcesso()
        {
            this.Sort(
                new Comparison<Utilizador>(
                    (ut1,ut2)=>CompProcesso(ut1,ut2)
                    )
                );
        }

        /// <summary>
        /// Delegates the ordering of two names to MioCompare.String.
        /// </summary>
        int SortNomeComp(Utilizador ut1, Utilizador ut2)
        {
            return MioCompare.String(ut1.Nome, ut2.Nome);
        }

        int CompProcesso(Utilizador ut1, Utilizador ut2)
        {
            return MioCompare.Long(ut1.Processo, ut2.Processo);
        }
        /// <summary>
        /// Clears, then calls the two-argument overload with the current school year.
        /// </summary>
        public void SelectByAno(string Ano)
        {
            Clear();
            SelectByAno(Ano, Sige3AppBase.AnoLectivoID);
        }
        /// <summary>
        /// Subsidised students are those selected by account type ContaTipos.Subsidiado.
        /// </summary>
        public void SelectAlunosSubsidiados()
        {
            SelectbyTipoConta(ContaTipos.Subsidiado);
        }
        /// <summary>
        /// Loads every user, then keeps only those for whom GetConta(ContaTipos.TicketBook) returns
        /// an account.
        /// </summary>
        public void SelectAlunosLivros()
        {
            base.SelectAll();
            // Counts down from Count - 1, so removals do not move entries still to be checked.
            for (int i = Count - 1; i >= 0; i--)
                if (this[i].GetConta(ContaTipos.TicketBook) == null)
                    this.RemoveAt(i);
        }
        /// <summary>
        /// Each static factory builds a new list and runs one instance select on it, so the result
        /// never shares items with an existing list.
        /// </summary>
        public static UtilizadorList SelectByGrupo(Sige3Database db, UtilizadorGrupo grupo)
        {
            UtilizadorList ul = new UtilizadorList(db);
            ul.SelectByGrupo(grupo);
            return ul;
        }
        public static UtilizadorList SelectByTurma(Sige3Database db, Turma turma)
        {
            UtilizadorList ul = new UtilizadorList(db);
            ul.SelectByTurma(turma);

            return ul;
        }
        /// <summary>
        /// Looks up authorized-adult records by document number and returns the users they are
        /// linked to.
        /// </summary>
        public static UtilizadorList SelectByAdultoAutorizado(Sige3Database db, string numDoc)
        {
            UtilizadorAdultoAutorizadoList adultoaut = new UtilizadorAdultoAutorizadoList(db);
            adultoaut.SelectByDoc(numDoc);
            return SelectByAdultoAutorizado(db, adultoaut);
        }

        /// <summary>
        /// A null collection gives an empty list. Users are added once per record with no ID check,
        /// so a user linked to two matching records appears twice.
        /// </summary>
        public static UtilizadorList SelectByAdultoAutorizado(Sige3Database db, UtilizadorAdultoAutorizadoList adultos)
        {
            UtilizadorList l =new  UtilizadorList(db);
            if (adultos == null) return l;
            foreach (UtilizadorAdultoAutorizado adut in adultos)
                l.Add(adut.Utilizador);
            return l;
        }

        public static UtilizadorList SelectVisitantes(Sige3Database db)
        {
            UtilizadorList l = new UtilizadorList(db);
            l.SelectVisitantes();
            return l;
        }

        public static UtilizadorList SelectVisitantesDentro(Sige3Database db)
        {
            UtilizadorList l = new UtilizadorList(db);
            l.SelectVisitantesDentro();
            return l;
        }

        /// <summary>
        /// New list holding the users returned by GetUpdates for the given date.
        /// </summary>
        public static UtilizadorList SelectByUpdate(Sige3Database db, DateTime data)
        {
            UtilizadorList l = new UtilizadorList(db);
            l.GetUpdates(data);
            return l;
        }

        /// <summary>
        /// The type is passed to GetUpdatesByTipo as its int value.
        /// </summary>
        public static UtilizadorList GetStaticUpdatesByTipo(Sige3Database db, DateTime data, UtilizadorTipos tipo)
        {
            UtilizadorList l = new UtilizadorList(db);
            l.GetUpdatesByTipo(data, (int)tipo);
            return l;
        }

        public static UtilizadorList SelectAll(Sige3Database db)
        {
            UtilizadorList l = new UtilizadorList(db);
            l.SelectAll();
            return l;
        }

        /// <summary>
        /// Same as SelectAll, but always on Sige3AppBase.Database.
        /// </summary>
        public static UtilizadorList GetAll()
        {
            UtilizadorList l = new UtilizadorList(Sige3AppBase.Database);
            l.SelectAll();
            return l;
        }

        /// <summary>
        /// Users without a card in the current school year.
        /// </summary>
        public static UtilizadorList SelectSemCartao(Sige3Database db)
        {
            UtilizadorList l = new UtilizadorList(db);
            l.SelectSemCartao(Sige3AppBase.AnoLectivoID);
            return l;
        }

        public static UtilizadorList SelectByAvencas(Sige3Database db, Produto prod)
        {
            UtilizadorList ul = new UtilizadorList(db);
            ul.SelectByAvencas(prod);
            return ul;
        }

        /// <summary>
        /// Despite the name, this widens the list: users of the given type are loaded into a
        /// temporary list and appended when their ID is not already present. Example: current {1,2}
        /// and type members {2,3} give {1,2,3}.
        /// </summary>
        public void AddFilter(UtilizadorTipos utilizadorTipos)
        {
            UtilizadorList ul = new UtilizadorList(Sige3AppBase.Database);
            ul.SelectByTipo(utilizadorTipos);

            for (int i = 0; i < ul.Count; i++)
            {
                if(IndexOfID(ul[i].ID) == -1)
                    this.Add(ul[i]);
            }
        }

        /// <summary>
        /// Widens the list with the members of group ID for the current school year, skipping IDs
        /// already present.
        /// </summary>
        public void AddFilterGrupo(long ID)
        {
            UtilizadorList ul = new UtilizadorList(Sige3AppBase.Database);
            ul.SelectRowByGrupo(ID, Sige3AppBase.AnoLectivoID);

            for (int i = 0; i < ul.Count; i++)
            {
                if (IndexOfID(ul[i].ID) == -1)
                    this.Add(ul[i]);
            }
        }

        /// <summary>
        /// Narrows the list to users who also appear in the current year's no-card selection, so
        /// this keeps the intersection. It loops backwards so that RemoveAt does not skip entries.
        /// </summary>
        public void AddFilterSemCartao()
        {
            UtilizadorList ut = new UtilizadorList(Sige3AppBase.Database);
            ut.SelectSemCartao(Sige3AppBase.AnoLectivoID);

            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (ut.IndexOfID(this[i].ID) == -1)
                    this.RemoveAt(i);
            }
        }
        /// <summary>
        /// Narrows the list like AddFilterSemCartao, and also drops users who already have a card
        /// request.
        /// </summary>
        public void AddFilterSemCartaoSemPedido()
        {
            CartaoPedidoList plist = new CartaoPedidoList(Sige3AppBase.Database);
            UtilizadorList ut = new UtilizadorList(Sige3AppBase.Database);
            ut.SelectSemCartao(Sige3AppBase.AnoLectivoID);

            // A user is removed if they have a card, or if a card request already exists for them;
            // IndexOfUtilizadorID loads the open card requests itself, so plist needs no select.
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (ut.IndexOfID(this[i].ID) == -1)
                    this.RemoveAt(i);
                else if (plist.IndexOfUtilizadorID(this[i])!=-1)
                    this.RemoveAt(i);
            }
        }
        
        /// <summary>
        /// Calls the base GetUpdates with the given date.
        /// </summary>
        public void GetUpdates(DateTime LastUpdate)
        {
            base.GetUpdates(LastUpdate);
        }

        /// <summary>
        /// Casts the type to int for GetUpdatesByTipo.
        /// </summary>
        public void GetUpdatesByGrupoTipo(DateTime LastUpdate, UtilizadorTipos tipo)
        {
            GetUpdatesByTipo(LastUpdate, (int)tipo);
        }

        /// <summary>
        /// Sum of each user's GetTotalIRS for the same period and type; an empty list gives 0.
        /// </summary>
        public decimal GetTotalIRS(DatePeriod _period, IRSTipo tipo)
        {
            decimal total = 0;
            foreach (Utilizador ut in this)
            {
                total += ut.GetTotalIRS(_period, tipo);
            }
            return total;
        }

        /// <summary>
        /// Position of the first user whose Grupos contain the group, or -1 if none do.
        /// </summary>
        public int IndexOfGrupo(UtilizadorGrupo Grupo)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Grupos.IndexOfGrupo(Grupo) != -1) return i;
            }
            return -1;
        }

        /// <summary>
        /// Position of the first user whose Turmas contain the class, or -1 if none do.
        /// </summary>
        public int IndexOfTurma(Turma turma)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Turmas.IndexOfTurma(turma) != -1) return i;
            }
            return -1;
        }

        /// <summary>
        /// These four static selects run on Sige3AppBase.Database and return their results sorted
        /// by name.
        /// </summary>
        public static UtilizadorList SelectByGrupoTipo(Sige3Database dB, UtilizadorGrupoTipos t)
        {
            UtilizadorList ul = new UtilizadorList(Sige3AppBase.Database);
            ul.SelectByRowGrupoTipo((int)t, Sige3AppBase.AnoLectivoID);
            ul.SortByNome();
            return ul;
        }

        public static UtilizadorList SelectByNotGrupoTipo(Sige3Database dB, UtilizadorGrupoTipos t)
        {
            UtilizadorList ul = new UtilizadorList(Sige3AppBase.Database);
            ul.SelectByRowNotGrupoTipo((int)t, Sige3AppBase.AnoLectivoID);
            ul.SortByNome();
            return ul;
        }

        public static UtilizadorList SelectByNotTipo(Sige3Database dB, UtilizadorTipos t)
        {
            UtilizadorList ul = new UtilizadorList(Sige3AppBase.Database);
            ul.SelectRowByNotTipo((int)t);
            ul.SortByNome();
            return ul;
        }

        public static UtilizadorList SelectByNotEstado(Sige3Database sige3Database, UtilizadorEstados estado)
        {
            UtilizadorList ul = new UtilizadorList(Sige3AppBase.Database);
            ul.SelectRowByNotEstado((int)estado);
            ul.SortByNome();
            return ul;
        }
        /// <summary>
        /// A null profile returns without querying and without clearing the list.
        /// </summary>
        internal void SelectByTRPerfil(QuabeLor.Business.Tr2000.TR2000Perfil p)
        {
            if (p == null) return;
            SelectRowByTRPerfil(p.ID);
        }

        /// <summary>
        /// Loads the group's cards and the group's members, then removes members with no card among
        /// the loaded cards. Example: members {1,2,3} with cards for users 1 and 3 leave {1,3}.
        /// </summary>
        public static UtilizadorList SelectByGrupoComCartao(Sige3Database dB, UtilizadorGrupo _grupo)
        {
            CartaoList cartaos = new CartaoList(Sige3AppBase.Database);
            cartaos.SelectByGrupo(_grupo);

            UtilizadorList ut = new UtilizadorList(Sige3AppBase.Database);
            ut.SelectByGrupo(_grupo);

            for (int i = ut.Count - 1; i >= 0; i--)
            {
                if (cartaos.IndexOfUtilizadorID(ut[i].UtilizadorID) == -1)
                    ut.RemoveAt(i);
            }

            return ut;
        }

        /// <summary>
        /// Same narrowing as SelectByGrupoComCartao, but checks the class members against every
        /// card instead of the group's cards.
        /// </summary>
        public static UtilizadorList SelectByTurmaComCartao(Sige3Database dB, Turma _turma)
        {
            CartaoList cartaos = new CartaoList(Sige3AppBase.Database);
            cartaos.SelectAll();

            UtilizadorList ut = new UtilizadorList(Sige3AppBase.Database);
            ut.SelectByTurma(_turma);

            for (int i = ut.Count - 1; i >= 0; i--)
            {
                if (cartaos.IndexOfUtilizadorID(ut[i].UtilizadorID) == -1)
                    ut.RemoveAt(i);
            }

            return ut;
        }

        /// <summary>
        /// True when IndexOfID finds the ID.
        /// </summary>
        public bool Contains(long ID)
        {
            return (this.IndexOfID(ID) >= 0);
        }

        /// <summary>
        /// Gives the Name of ItemType, which is always typeof(Utilizador).
        /// </summary>
        public string ItemTypeName { get { return ItemType.Name; } }

        public Type ItemType
        {
            get { return typeof(Utilizador); }
        }

        /// <summary>
        /// Plain stored value; nothing else in this class reads or sets it.
        /// </summary>
        public int Pages
        {
            get
            {
                return _Pages;
            }
            set
            {
                _Pages = value;
            }
        }



        /// <summary>
        /// Passes the name unchanged to the base full-name query.
        /// </summary>
        public void SelectByNomeCompleto(string Name)
        {
            SelectRowByNomeCompleto(Name);
        }

        public static UtilizadorList SelectAllByNome(Sige3Database db)
        {
            UtilizadorList ul = new UtilizadorList(db);
            ul.SelectAllByNome();
            return ul;
        }

        /// <summary>
        /// Turns spaces into % and wraps the text in %, so "Ana Silva" becomes "%Ana%Silva%". A
        /// null nome throws on Replace.
        /// </summary>
        public static UtilizadorList SelectByNomes(string nome)
        {
            nome = nome.Replace(' ', '%');
            nome = "%" + nome + "%";

            UtilizadorList l = new UtilizadorList(Sige3AppBase.Database);
            l.SelectRowByNomes(nome);
            return l;
        }

        void SelectRowByNomes(string nome)
        {
            base.SelectRowByNomes(nome);
        }

        /// <summary>
        /// Builds the same % pattern as SelectByNomes and filters by group ID as well.
        /// </summary>
        public static UtilizadorList SelectByNomesGrupo(string nome, long grupo)
        {
            nome = nome.Replace(' ', '%');
            nome = "%" + nome + "%";

            UtilizadorList l = new UtilizadorList(Sige3AppBase.Database);
            l.SelectRowByNomesGrupo(nome, grupo);
            return l;
        }

        void SelectRowByNomesGrupo(string nome, long grupo)
        {
            base.SelectRowByNomesGrupo(nome, grupo);
        }

        /// <summary>
        /// Receives turma then grupo. The private wrapper passes them to the four-argument
        /// SelectRowByNomesTurma as grupo then turma, followed by the current school year.
        /// </summary>
        public static UtilizadorList SelectByNomesTurma(string nome, long turma, long grupo)
        {
            nome = nome.Replace(' ', '%');
            nome = "%" + nome + "%";

            UtilizadorList l = new UtilizadorList(Sige3AppBase.Database);
            l.SelectRowByNomesTurma(nome, turma, grupo);
            return l;
        }

        void SelectRowByNomesTurma(string nome, long turma, long grupo)
        {
            SelectRowByNomesTurma(nome, grupo, turma, Sige3AppBase.AnoLectivoID);
        }

        /// <summary>
        /// Runs the base numeros query for the given number on Sige3AppBase.Database.
        /// </summary>
        public static UtilizadorList SelectByNumeros(long numero)
        {
            UtilizadorList l = new UtilizadorList(Sige3AppBase.Database);
            l.SelectRowByNumeros(numero);
            return l;
        }

        public static UtilizadorList SelectByAll()
        {
            UtilizadorList l = new UtilizadorList(Sige3AppBase.Database);
            l.SelectAll();
            return l;
        }

        void SelectRowByNumeros(long numero)
        {
            base.SelectRowByNumeros(numero);
        }

        /// <summary>
        /// For each user, sets Conta to the first account in the list whose refUtilizador equals
        /// the user's ID. If none match, List.Find returns null, so Conta becomes null.
        /// </summary>
        public void FillData(List<UtilizadorConta> utilizadorContasNormais)
        {
            this.ForEach(p => p.Conta = utilizadorContasNormais.Find(j => j.refUtilizador == p.ID));
        }

        /// <summary>
        /// Returns the list typed as object, so callers have to cast it to use it as a
        /// UtilizadorList.
        /// </summary>
        public static object SelectByAutoConsumo()
        {
            UtilizadorList l = new UtilizadorList(Sige3AppBase.Database);
            l.SelectByRowAutoConsumo();
            return l;
        }

        public static UtilizadorList GetToPrimavera()
        {
            UtilizadorList l = new UtilizadorList(Sige3AppBase.Database);
            l.SelectToPrimavera();
            return l;
        }

        /// <summary>
        /// Same query as SelectByUpdate, always run on Sige3AppBase.Database.
        /// </summary>
        internal static UtilizadorList SelectByDate(Sige3Database sige3Database, DateTime data)
        {
            UtilizadorList ul = new UtilizadorList(Sige3AppBase.Database);
            ul.GetUpdates(data);
            return ul;
        }

        internal static UtilizadorList SelectByDateComFPI(Sige3Database sige3Database, DateTime data, DateTime datalimite)
        {
            UtilizadorList ul = new UtilizadorList(Sige3AppBase.Database);
            ul.GetUpdatesComFPI(data, datalimite);
            return ul;
        }

        internal static UtilizadorList SelectByDateComCartao(Sige3Database sige3Database, DateTime data, DateTime datalimite)
        {
            UtilizadorList ul = new UtilizadorList(Sige3AppBase.Database);
            ul.GetUpdatesComCartao(data, datalimite);
            return ul;
        }

        /// <summary>
        /// Narrows the list to users for whom IsTipo(aluno) is true, looping backwards so that
        /// removals do not skip entries.
        /// </summary>
        internal void FilterAlunos()
        {
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (!this[i].IsTipo(UtilizadorTipos.aluno))
                    this.RemoveAt(i);
            }

        }

        public static UtilizadorList GetAllByNome()
        {
            UtilizadorList l = new UtilizadorList(Sige3AppBase.Database);
            l.SelectAllByNome();
            return l;
        }

        /// <summary>
        /// Earliest Cartao.DataEmissao among users who have a card. min starts at a far-future
        /// value and moves down when a negative difference shows an earlier date, so that starting
        /// value is returned when no user has a card.
        /// </summary>
        internal DateTime GetDataAcessosI()
        {
            TimeSpan ts;
            DateTime min = new DateTime(3000,1,1);
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Cartao != null)
                {
                    ts = this[i].Cartao.DataEmissao - min;
                    if (ts.TotalSeconds<0) min=this[i].Cartao.DataEmissao;
                }
                
            }
            return min; 

        }
        /// <summary>
        /// Latest DataValidade among cards with ValidadeActiva. Cards without active validity are
        /// compared with the same early value max starts at, and users without a card are skipped.
        /// With no qualifying card, that early starting value is returned.
        /// </summary>
        internal DateTime GetDataAcessosF()
        {
            TimeSpan ts;
            DateTime max = new DateTime(1970,1,1);
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Cartao != null)
                {
                    if(this[i].Cartao.ValidadeActiva)
                    {
                        ts = this[i].Cartao.DataValidade - max;
                        if (ts.TotalSeconds > 0) max = this[i].Cartao.DataValidade;
                    }
                    else
                    {
                        ts = new DateTime(1970,1,1) - max;
                        if (ts.TotalSeconds > 0) max = new DateTime(1970,1,1);
                    }
                }

            }
            return max; 

        }
        /// <summary>
        /// New list of every user of the given type.
        /// </summary>
        public static UtilizadorList GetByTipo(UtilizadorTipos tipo)
        {
            UtilizadorList ul = new UtilizadorList(Sige3AppBase.Database);
            ul.SelectByTipo(tipo);
            return ul;
        }

        /// <summary>
        /// Returns the first user whose ExternalID equals p using ordinal string equality, or null
        /// when none match.
        /// </summary>
        internal Utilizador GetByListaExternalID(string p)
        {
            for(int i=0;i<this.Count;i++)
            {
                if (this[i].ExternalID == p) return this[i];
            }
            return null;
        }


        /// <summary>
        /// Users tied to the access rule for the current school year; regra must not be null.
        /// </summary>
        public static UtilizadorList GetByRegraAcesso(AcessoRegra regra)
        {
            UtilizadorList ul = new UtilizadorList(Sige3AppBase.Database);
            ul.SelectByrefAcessoRegraEscolar(regra.ID, Sige3AppBase.AnoLectivoID);
            return ul;
        }

        /// <summary>
        /// Loads funcionários, then professores, into one list sorted by name. The two lists are
        /// joined without an ID check.
        /// </summary>
        public static UtilizadorList GetAllProfessoresFuncionarios()
        {
            UtilizadorList ul = new UtilizadorList(Sige3AppBase.Database);
            UtilizadorList ul2 = new UtilizadorList(Sige3AppBase.Database);
            ul2.SelectByTipo(UtilizadorTipos.funcionario);
            ul.AddRange(ul2);
            ul2 = new UtilizadorList(Sige3AppBase.Database);
            ul2.SelectByTipo(UtilizadorTipos.professor);
            ul.AddRange(ul2);
            ul.SortByNome();
            return ul;
        }

        internal static UtilizadorList GetProfessoresBySala(long salaid)
        {
            UtilizadorList ul = new UtilizadorList(Sige3AppBase.Database);
            ul.SelectRowBySala(salaid);
            return ul;
        }

        /// <summary>
        /// New list filled by the base SelectRowNewToMB query.
        /// </summary>
        internal static UtilizadorList GetNewToMB()
        {
            UtilizadorList ul = new UtilizadorList(Sige3AppBase.Database);
            ul.SelectRowNewToMB();
            return ul;
        }

        /// <summary>
        /// Unlike several static factories that use Sige3AppBase.Database, this one and the two PIN
        /// and elevator factories query the database passed in.
        /// </summary>
        internal static UtilizadorList SelectByDateLimited(Sige3Database db, DateTime data, DateTime datalimite)
        {
            UtilizadorList ul = new UtilizadorList(db);
            ul.GetUpdatesByDateLimited(data,datalimite);
            return ul;
        }

        internal static UtilizadorList GetByTerminalAssiduidade(long TerminalID)
        {
            UtilizadorList ul = new UtilizadorList(Sige3AppBase.Database);
            ul.SelectRowByBioTerminalAssiduidade(TerminalID);
            return ul;
        }

        internal static UtilizadorList SelectByUtilizadoresComPin(Sige3Database sige3Database, DateTime data, DateTime datalimite)
        {
            UtilizadorList ul = new UtilizadorList(sige3Database);
            ul.GetUpdatesComPIN(data,datalimite);
            return ul;
        }

        internal static UtilizadorList SelectByElevadorProfile(Sige3Database sige3Database, long bioterminal, DateTime data, DateTime datalimite)
        {
            UtilizadorList ul = new UtilizadorList(sige3Database);
            ul.GetUpdatesByElevadorProfile(bioterminal, data, datalimite);
            return ul;
        }

        /// <summary>
        /// List filled by the base query for the given processo number.
        /// </summary>
        public static UtilizadorList GetListaByProcesso(long processo)
        {
            UtilizadorList l = new UtilizadorList(Sige3AppBase.Database);
            l.SelectRowByProcesso(processo);
            return l;
        }

        /// <summary>
        /// A null access point gives an empty list instead of throwing.
        /// </summary>
        public static UtilizadorList GetListaByTerminalV2(AcessoPonto ponto)
        {
            UtilizadorList l = new UtilizadorList(Sige3AppBase.Database);
            if (ponto == null) return l;
            l.SelectRowByTerminalV2(ponto.ID);
            return l;
        }

        /// <summary>
        /// A null access point gives an empty list, but a terminal query that returns no rows falls
        /// back to every user.
        /// </summary>
        public static UtilizadorList GetListaByTerminalV2Assiduidade(AcessoPonto ponto)
        {
            UtilizadorList l = new UtilizadorList(Sige3AppBase.Database);
            if (ponto == null) return l;

            l.SelectRowByTerminalV2Assiduidade(ponto.ID);
            // An empty result is replaced by SelectAll, so a terminal with no assigned users
            // exposes the full user list.
            if (l.Count == 0) return UtilizadorList.SelectAll(Sige3AppBase.Database);
            return l;
        }

        /// <summary>
        /// Returns the index as a long: the first user with a matching Processo, or -1.
        /// </summary>
        public long IndexOfProcesso(long p)
        {
            for (int i = 0; i < this.Count; i++)
                if (this[i].Processo == p) return i;
            return -1;
        }

        /// <summary>
        /// Returns the position of the first user with exactly matching ExternalID, or -1.
        /// </summary>
        public int IndexOFExternalID(string p)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].ExternalID == p)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Fills a mega group with the groups of type Aluno, every class and every year. Its
        /// Utilizadores are left as the new group has them.
        /// </summary>
        public static UilizadorMegaGroup MegaGroupSoAlunos()
        {
            TurmaList l = new TurmaList(Sige3AppBase.Database);
            l.SelectAll();
            UilizadorMegaGroup g = new UilizadorMegaGroup();
            g.Grupos.AddRange(UtilizadorGruposList.GetByTipo(UtilizadorGrupoTipos.Aluno));
            g.Turmas.AddRange(l);
            AnoList al = new AnoList(Sige3AppBase.Database);
            al.SelectAll();
            g.Anos.AddRange(al);
            return g;
        }

        /// <summary>
        /// Fills a mega group with every group, class and year, then appends the users of each
        /// escalão in turn. The single list ul is reused: SelectByEscalao clears it each time, so
        /// each AddRange copies only that escalão's users. A user in two escalões is added twice,
        /// and a null escalão adds nothing.
        /// </summary>
        public static UilizadorMegaGroup MegaGroupByEscalao(EscalaoList el)
        {
            UilizadorMegaGroup a = new UilizadorMegaGroup();
            a.Grupos.AddRange(UtilizadorGrupoList.GetAll());
            a.Turmas.AddRange(TurmaList.GetAll());
            a.Anos.AddRange(AnoList.GetAll());
            UtilizadorList ul = new UtilizadorList(Sige3AppBase.Database);
            foreach (dbEscalao e in el)
            {
                ul.SelectByEscalao(e, Sige3AppBase.AnoLectivoID);
                a.Utilizadores.AddRange(ul);
            }
            return a;
            
        }

        /// <summary>
        /// Passes the year ID, escalão ID and quantidade to the base query, so anoLetivo and
        /// escalao must not be null.
        /// </summary>
        public static UtilizadorList GetUtilizadoresCom3RefeicoesNaoConsumidas(AnoLectivo anoLetivo, dbEscalao escalao, int quantidade)
        {
            UtilizadorList ul = new UtilizadorList(Sige3AppBase.Database);
            ul.SelectRowByXRefeicoesNaoConsumidas(anoLetivo.ID,escalao.ID,quantidade);
            return ul;
        }
    }
}
