/*
 * Loads class records (Turma) from the database and narrows them to one school year: some queries
 * take the year as an argument, while others load every row and then drop, with RemoveAll, any row
 * whose refAnoLectivo is not Sige3AppBase.AnoLectivoID. Most selects clear the list first, then
 * fill each class's Ano from a year list that is loaded once and cached in _Anos. Static factories
 * build a list on Sige3AppBase.Database and run one of these selects. Sort orders classes by
 * numeric year, then year name, then class name.
 */
using System;
using System.Collections.Generic;


using QuabeLor.Business.Turmas.Data;
using QuabeLor.Business.Entidades;
using QuabeLor.Business.NotasFaltas;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Turmas.Ciclos;
using QuabeLor.Business.RegimeEnsinos;

namespace QuabeLor.Business.Turmas
{
    public partial class TurmaList : tblTurmaList<Turma>, ItblTurmaList
    {
        #region Constructores

        public TurmaList(Sige3Database db)
            : base(db)
        { }

        #endregion

        #region create

        protected override Turma CreateItem(Sige3Database database)
        {
            return new Turma(database);
        }
        #endregion

        #region Estruturas Genéricas

        /// <summary>
        /// Copies the items into a new List&lt;object&gt; on every read, so adding to the returned
        /// list does not change this one.
        /// </summary>
        public List<object> AsGeneric { get { return GetAsGeneric(); } }

        private List<object> GetAsGeneric()
        {
            List<object> list = new List<object>();

            for (int t = 0; t < this.Count; t++)
                list.Add(this[t]);

            return list;
        }

        #endregion

        #region Clone, Indexers and Contains
        /// <summary>
        /// A new list of its own; the items and the database handle are shared with this list.
        /// </summary>
        public TurmaList Clone()
        {
            TurmaList clone = new TurmaList(this.Database);
            clone.AddRange(this);
            return clone;
        }

        public bool Contains(Turma turma)
        {
            return (IndexOf(turma) != -1);
        }
        #endregion

        /// <summary>
        /// Loaded on first read from Sige3AppBase.Database rather than this list's Database, then
        /// reused by every later FillAnos call on this instance.
        /// </summary>
        public QuabeLor.Business.NotasFaltas.AnoList Anos
        {
            get
            {
                if (_Anos != null)
                    return _Anos;

                _Anos = new QuabeLor.Business.NotasFaltas.AnoList(Sige3AppBase.Database);
                _Anos.SelectAll();

                return _Anos;
            }
        }

        #region selects
        /// <summary>
        /// Hides the base SelectAll: every row is loaded, then rows from other school years are
        /// dropped, so only the current year's classes stay.
        /// </summary>
        public new void SelectAll()
        {
            base.SelectAll();
            RemoveAll(p => p.refAnoLectivo != Sige3AppBase.AnoLectivoID);
        }

        public void SelectByAnoLectivi(AnoLectivo anoLectivo)
        {
            base.SelectAll();
            RemoveAll(p => p.refAnoLectivo != anoLectivo.ID);
        }

        /// <summary>
        /// Looks up each class's refAno in the cached year list. The first call loads every year.
        /// </summary>
        public void FillAnos()
        {
            foreach (Turma turma in this)
            {
                turma.Ano = Anos.GetByIDCached(turma.refAno);
            }
        }

        public void SelectByGrupo(Utilizadores.Grupos.UtilizadorGrupo grupo)
        {
            this.Clear();
            if (grupo == null)
                return;

            // The current school year is passed to the query, so no RemoveAll filter is needed
            // afterwards.
            SelectRowByGrupo(grupo.UtilizadorGrupoID, Sige3AppBase.AnoLectivoID);
            FillAnos();
        }

        public void SelectByGrupoCached(Utilizadores.Grupos.UtilizadorGrupo grupo)
        {
            this.Clear();
            if (grupo == null)
                return;
           
            FillAnos();
        }

        public void SelectByAno(TurmaAno ano)
        {
            this.Clear();
            if (ano == null)
                return;

            SelectRowByAno(ano.Ano, Sige3AppBase.AnoLectivoID);
            FillAnos();
        }

        public void SelectByAnoAnoLectivo(TurmaAno ano, AnoLectivo anoLectivo)
        {
            this.Clear();
            if (ano == null)
                return;

            SelectRowByAno(ano.Ano,anoLectivo.ID);
            FillAnos();
        }



        /// <summary>
        /// Unlike the TurmaAno overloads, these two Ano overloads leave each class's Ano property
        /// unset.
        /// </summary>
        public void SelectByAno(NotasFaltas.Ano ano)
        {
            this.Clear();
            if (ano == null)
                return;

            SelectRowByAno2(ano.ID, Sige3AppBase.AnoLectivoID);
        }

        public void SelectByAno(NotasFaltas.Ano ano, AnoLectivo anolectivo)
        {
            this.Clear();
            if (ano == null)
                return;

            SelectRowByAno2(ano.ID, anolectivo.ID);
        }


        /// <summary>
        /// Virtual so UtilizadorTurmas can also load its link rows. The list is emptied even when
        /// ut is null.
        /// </summary>
        public virtual void SelectByUtilizador(Utilizadores.Utilizador ut)
        {
            this.Clear();
            if (ut == null)
                return;


            SelectRowByUtilizador(ut.UtilizadorID);
      
        }

        public void SelectRowByUtilizador(long id)
        {
            SelectRowByUtilizador(id, Sige3AppBase.AnoLectivoID);
        }



        /// <summary>
        /// No null check: ExternalID goes straight to the query along with the current school year.
        /// </summary>
        public void SelectByExternalID(string ExternalID)
        {
            this.Clear();

            SelectRowByExternalID(ExternalID, Sige3AppBase.AnoLectivoID);
        }


        public void SelectByE360ID(string E360ID)
        {
            this.Clear();
            SelectRowByE360ID(E360ID, Sige3AppBase.AnoLectivoID);
        }
        #endregion

        #region IndexOf
        public int IndexOf(Turma turma)
        {
            if (turma == null)
                return -1;

            return IndexOfID(turma.TurmaID);
        }

        /// <summary>
        /// Returns the first class whose AnoNome equals the argument exactly; the comparison is
        /// case-sensitive.
        /// </summary>
        public int IndexOf(string ano)
        {
            if (ano == "")
                return -1;

            int rt = -1;
            for (int i = 0; (i < Count) && (rt == -1); i++)
                if (this[i].AnoNome == ano)
                    rt = i;

            return rt;
        }

        /// <summary>
        /// Linear scan that stops at the first match; a list with duplicate IDs reports only the
        /// earliest one.
        /// </summary>
        public int IndexOfID(Int64 ID)
        {
            int rt = -1;
            for(int i = 0; (i < this.Count) && (rt == -1); i++)
                if (this[i].TurmaID == ID)
                    rt = i;

            return rt;
        }
        #endregion

        #region sort

        public void SortByAno()
        {
            this.Sort();
        }

        public new void Sort()
        {
            base.Sort(CompareTurmas);
        }

        /// <summary>
        /// Orders by the year name's numeric value. Names that convert to 0 count as 999, so they
        /// sort after all real years. For example, "7" vs "10" compares 7 &lt; 10 and returns -1.
        /// When the numbers are equal, the year names are compared as strings, then the class
        /// names.
        /// </summary>
        private int CompareTurmas(Turma t1, Turma t2)
        {

            int a1;
            int a2;

            string ano1 = t1.AnoNome;
            a1 = MioConv.ToInt(ano1);
            if (a1 == 0)
                a1 = 999;

            string turma1 = t1.Nome;
            string ano2 = t2.AnoNome;
            a2 = MioConv.ToInt(ano2);
            if (a2 == 0)
                a2 = 999;

            string turma2 = t2.Nome;

            if (a1 < a2)
                return -1;

            if (a1 > a2)
                return 1;

            a1 = MioCompare.String(ano1, ano2);

            if (a1 != 0)
                return a1;

            return MioCompare.String(turma1, turma2);
        }
        #endregion

        /// <summary>
        /// Runs the instance SelectAll first, so only classes of the current school year are
        /// deleted. Each one is deleted in the database and then removed from position 0 until the
        /// list is empty.
        /// </summary>
        public void DeleteAll()
        {
            SelectAll();
            while (this.Count > 0)
            {
                this[0].Delete();
                this.RemoveAt(0);
            }
        }

        public static TurmaList GetByRegime(RegimeEnsino regime)
        {
            TurmaList turmaList = new TurmaList(Sige3AppBase.Database);
            if (regime == null)
                return turmaList;

            // Uses the base select by regime only, with no school-year filter, unlike
            // GetByEntidade.
            turmaList.SelectByrefRegime(regime.ID);
            return turmaList;

        }

        public static TurmaList GetByCicloRegime(Establecimento entidade, TurmaCiclo ciclo, RegimeEnsino regime)
        {
            TurmaList turmaList = new TurmaList(Sige3AppBase.Database);

            if (regime == null || ciclo == null || entidade == null)
                return turmaList;

            // Any null argument returns an empty list without querying.
            turmaList.SelectCicloRegime(ciclo.ID, regime.ID, entidade.ID, Sige3AppBase.AnoLectivoID);

            return turmaList;
        }

        /// <summary>
        /// Loads the current school year's classes into a new list bound to the given database.
        /// </summary>
        public static TurmaList SelectAll(Sige3Database database)
        {
            TurmaList list = new TurmaList(database);
            list.SelectRowAll1(Sige3AppBase.AnoLectivoID);
            return list;
        }

        public static TurmaList GetAll()
        {
            return SelectAll(Sige3AppBase.Database);
        }

        public static TurmaList GetByEntidade(Establecimento entidade)
        {
            TurmaList turmaList = new TurmaList(Sige3AppBase.Database);
            if (entidade == null)
                return turmaList;

            turmaList.SelectByEstablecimento(entidade.ID);
            return turmaList;
        }

        public static TurmaList GetByEntidadeRegime(Establecimento entidade, RegimeEnsino regime)
        {
            TurmaList turmaList = new TurmaList(Sige3AppBase.Database);
            if (entidade == null)
                return turmaList;

            turmaList.SelectByEstablecimento(entidade.ID);
            // Keeps only rows of the given regime after the establishment and current-year filter
            // in SelectByEstablecimento.
            turmaList.RemoveAll(p => p.refRegime != regime.ID);
            return turmaList;
        }

        public static void DeleteAll(Sige3Database database)
        {
            TurmaList turmaList = new TurmaList(database);
            turmaList.DeleteAll();
        }

        public void GetUpdates(DateTime LastUpdate)
        {
            base.GetUpdates(LastUpdate);
        }

        public void SelectByAnoNome(string Ano, string Nome)
        {
            this.SelectAll();

            // The predicate returns true for rows to remove. An empty name on one side matches
            // only an empty name on the other side. Otherwise names and years are compared after
            // Trim and ToUpper, so " 5a " matches "5A".
            RemoveAll(ta =>
                    {
                        if (String.IsNullOrEmpty(ta.Nome))
                            return !String.IsNullOrEmpty(Nome);
                        if (String.IsNullOrEmpty(Nome))
                            return !String.IsNullOrEmpty(ta.Nome);

                        if (String.IsNullOrEmpty(ta.AnoNome))
                            return !String.IsNullOrEmpty(Ano);
                        if (String.IsNullOrEmpty(Ano))
                            return !String.IsNullOrEmpty(ta.AnoNome);

                        return ((ta.Nome.Trim().ToUpper() != Nome.Trim().ToUpper())
                                || (ta.AnoNome.Trim().ToUpper() != Ano.Trim().ToUpper()));
                    });
        }

        /// <summary>
        /// Returns the index of the first class in the given cycle, or -1 if none.
        /// </summary>
        public int IndexOfRefCiclo(long id)
        {
            for (int t = 0; t < this.Count; t++)
            {
                if (this[t].refCiclo == id)
                    return t;
            }
            return -1;
        }

        internal int IndexOfAno(string p)
        {
            for (int t = 0; t < this.Count; t++)
            {
                if (this[t].AnoNome == p)
                    return t;
            }
            return -1;
        }
        internal int IndexOfAno(Ano p)
        {
            if (p == null)
                return -1;
            for (int t = 0; t < this.Count; t++)
            {
                if (this[t].refAno == p.ID)
                    return t;
            }
            return -1;
        }

        /// <summary>
        /// Behaves the same as IndexOfID: linear search by TurmaID, -1 when absent.
        /// </summary>
        internal int IndexRefTurma(long p)
        {
            for (int t = 0; t < this.Count; t++)
                if (this[t].TurmaID == p)
                    return t;

            return -1;
        }

        internal int IndexOfTurma(string turma)
        {
            for (int t = 0; t < this.Count; t++)
                if (this[t].Nome == turma)
                    return t;

            return -1;
        }

        /// <summary>
        /// Retorna a correspondência de uma turma, do ano letivo indicado,
        /// dentro do mesmo registo de turma na base de dados.
        /// </summary>
        public static Turma GetByForcedAnoLectivo(Turma tapos, long idAnoLectivo)
        {
            // All classes of the requested school year are loaded. The match must agree on cycle,
            // year, name, establishment and regime.
            TurmaList turmaList = new TurmaList(Sige3AppBase.Database);
            turmaList.SelectRowAll1(idAnoLectivo);

            for (int i = 0; i < turmaList.Count; i++)
            {
                Turma comparada = turmaList[i];
                if (comparada.refCiclo == tapos.refCiclo
                    && comparada.refAno == tapos.refAno
                    && comparada.Nome == tapos.Nome
                    && comparada.refEstablecimento == tapos.refEstablecimento
                    && comparada.refRegime == tapos.refRegime)
                        return comparada;
            }

            // With no match, the class passed in is returned unchanged, so callers always get a
            // non-null result for a non-null input.
            return tapos;
        }

        /// <summary>
        /// Hides nothing in the base; it runs the base establishment query and then drops rows from
        /// other school years.
        /// </summary>
        public void SelectByEstablecimento(long id)
        {
            this.SelectByrefEstablecimento(id);
            RemoveAll(p => p.refAnoLectivo != Sige3AppBase.AnoLectivoID);
        }
    }
}
