/*
 * Holds the classes (Turma items) loaded from the Sige3 database and offers ways to fill, search,
 * sort and delete them. Most Select methods clear the list, load rows through the base table-list
 * queries, and then narrow the result to the application's current academic year, either through a
 * query parameter or by removing items afterwards. Several selectors then call FillAnos, which
 * attaches each class's year object from the lazily loaded Anos cache of this instance. Static
 * factories build new lists on the application's shared database. The search helpers scan in order
 * and return the first index found or -1.
 */
using System;
using System.Collections.Generic;

using QuabeLor.Business.NotasFaltas;
using QuabeLor.Business.Utilizadores.Grupos;

namespace QuabeLor.Business.Turmas
{
    /// <summary>
    /// Turma List class
    /// </summary>
    public class TurmaList : QuabeLor.Data.Sige3.tblTurmaList<Turma>, QuabeLor.Business.Turmas.Data.ItblTurmaList
    {

        /// <summary>
        /// create the instance into the given database
        /// </summary>
        /// <param name="db">database</param>
        public TurmaList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
        }

        /// <summary>
        /// Each item produced through this override is a new Turma bound to the database it is
        /// given.
        /// </summary>
        protected override Turma CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            var item = new Turma(database);
            return item;
        }



        /// <summary>
        /// Return the list as generic 
        /// </summary>
        public List<object> AsGeneric
        {
            get
            {
                var value = GetAsGeneric();
                return value;
            }
        }

        /// <summary>
        /// Builds a new List&lt;object&gt; on every read of AsGeneric with the same Turma
        /// references in the same order, so changes to items show through, but adding to or
        /// removing from the result leaves this list unchanged.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            var list = new List<object>();
            for (int i = 0; i < this.Count; i++)
                list.Add(this[i]);
            return list;
        }


        /// <summary>
        /// Clone the TurmaList
        /// </summary>
        /// <returns>TurmaList</returns>
        public TurmaList Clone()
        {
            // A new list of its own; the items and the database handle are shared with this list.
            var value = new TurmaList(this.Database);
            value.AddRange(this);
            return value;
        }


        public bool Contains(Turma turma)
        {
            // Matches by TurmaID through IndexOf, not by reference, so a different Turma object
            // with the same ID counts as contained; a null argument gives false.
            bool value = (IndexOf(turma) == -1 ? false : true);
            return value;
        }

        /// <summary>
        /// Year cache used by every FillAnos call on this list. It is created from the
        /// application's global database rather than this list's Database, and SelectAll runs only
        /// on the first read; later reads reuse the loaded years.
        /// </summary>
        private Business.NotasFaltas.AnoList _Anos = null;
        public Business.NotasFaltas.AnoList Anos
        {
            get
            {
                if (_Anos != null)
                    return _Anos;

                _Anos = new AnoList(Sige3.Business.Sige3AppBase.Database);
                _Anos.SelectAll();

                return _Anos;
            }
        }

        /// <summary>
        /// Hides the base SelectAll: it loads all rows, then drops every class whose academic year
        /// is not the application's current one. A call made through a base-typed reference reaches
        /// the unfiltered base method instead.
        /// </summary>
        public new void SelectAll()
        {
            base.SelectAll();
            this.RemoveAll(p => p.refAnoLectivo != QuabeLor.Sige3.Business.Sige3AppBase.AnoLectivoID);
        }

        /// <summary>
        /// selecciona todas as turmas relacionadas com o Ano Lectivo fornecido
        /// </summary>
        /// <param name="anoLectivo">Ano Lectivo</param>
        public void SelectByAnoLectivi(AnoLectivo anoLectivo)
        {
            // Same load-then-filter as SelectAll, but keeps the academic year passed in instead of
            // the current one; anoLectivo must not be null.
            base.SelectAll();
            this.RemoveAll(p => p.refAnoLectivo != anoLectivo.ID);
        }

        /// <summary>
        /// Sets each item's Ano from the Anos cache by its refAno, so the first call loads the
        /// whole year table once and later calls only look years up.
        /// </summary>
        public void FillAnos()
        {
            foreach (var item in this)
            {
                item.Ano = Anos.GetByIDCached(item.refAno);
            }
        }

        public void SelectByGrupo(UtilizadorGrupo grupo)
        {
            // Clearing before the null check means a null group leaves the list empty rather than
            // keeping earlier results; the same pattern is used by the other SelectBy methods.
            base.Clear();
            if (grupo == null)
                return;
            this.SelectRowByGrupo(grupo.UtilizadorGrupoID, Sige3.Business.Sige3AppBase.AnoLectivoID);
            FillAnos();
        }

        public void SelectByGrupoCached(UtilizadorGrupo grupo)
        {
            base.Clear();
            if (grupo == null)
                return;


            FillAnos();
        }



        public void SelectByAno(TurmaAno ano)
        {
            base.Clear();
            if (ano == null)
                return;
            // Queries by the TurmaAno's Ano value and the current academic year;
            // SelectByAnoAnoLectivo below differs only in taking the academic year from its
            // argument.
            this.SelectRowByAno(ano.Ano, Sige3.Business.Sige3AppBase.AnoLectivoID);
            FillAnos();
        }

        public void SelectByAnoAnoLectivo(TurmaAno ano, AnoLectivo anoLectivo)
        {
            base.Clear();
            if (ano == null)
                return;
            this.SelectRowByAno(ano.Ano, anoLectivo.ID);
            FillAnos();
        }

        /// <summary>
        /// Unlike the TurmaAno overloads, this one queries by the Ano entity's ID through
        /// SelectRowByAno2 and does not call FillAnos, so item Ano references are left as loaded.
        /// </summary>
        public void SelectByAno(Ano ano)
        {
            base.Clear();
            if (ano == null)
                return;
            this.SelectRowByAno2(ano.ID, Sige3.Business.Sige3AppBase.AnoLectivoID);
        }

        public void SelectByAno(Ano ano, AnoLectivo anolectivo)
        {
            base.Clear();
            if (ano == null)
                return;
            this.SelectRowByAno2(ano.ID, anolectivo.ID);
        }


        public virtual void SelectByUtilizador(QuabeLor.Business.Utilizadores.Utilizador ut)
        {
            base.Clear();
            if (ut == null)
                return;
            SelectRowByUtilizador(ut.UtilizadorID);
        }

        /// <summary>
        /// Supplies the current academic year; SelectByUtilizador reaches the query through this
        /// overload after clearing the list.
        /// </summary>
        public void SelectRowByUtilizador(long id)
        {
            SelectRowByUtilizador(id, QuabeLor.Sige3.Business.Sige3AppBase.AnoLectivoID);
        }

        public void SelectByExternalID(string ExternalID)
        {
            this.Clear();
            this.SelectRowByExternalID(ExternalID, Sige3.Business.Sige3AppBase.AnoLectivoID);
        }

        /// <summary>
        /// procura o indice do turma
        /// </summary>
        /// <param name="turma">Turma</param>
        /// <returns>indice</returns>
        public int IndexOf(Turma turma)
        {

            // A null class gives -1 before any ID is read; otherwise the search is by TurmaID.
            if (turma == null)
                return -1;


            return IndexOfID(turma.TurmaID);
        }

        public int IndexOf(string ano)
        {
            // An empty name returns -1 at once. Otherwise the loop stops at the first item whose
            // AnoNome matches exactly, case-sensitively, so with years "5", "6", "5" a search for
            // "5" gives 0.
            if (ano == "")
                return -1;
            int value = -1;
            for (int index = 0; index < this.Count && value == -1; index++)
                if (this[index].AnoNome == ano)
                    value = index;
            return value;
        }

        /// <summary>
        /// procura o indice da turma do ID fornecido
        /// </summary>
        /// <param name="ID">ID da turma</param>
        /// <returns>indice da Turma</returns>
        public int IndexOfID(long ID)
        {
            // The loop condition ends the scan at the first hit, so with duplicate IDs the lowest
            // index is returned.
            int NumberIndex = -1;
            for (int index = 0; index < this.Count && NumberIndex == -1; index++)
                if (this[index].TurmaID == ID)
                    NumberIndex = index;
            return NumberIndex;
        }

        /// <summary>
        /// ordena a lista pelos anos das turmas por ordem decrescente
        /// </summary>
        public void SortByAno()
        {
            // Uses the same ordering as Sort.
            this.Sort();
        }

        /// <summary>
        /// ordena a lista pelos anos das turmas por ordem decrescente
        /// </summary>
        public void Sort()
        {
            Sort(CompareTurmas);
        }
        /// <summary>
        /// Orders by the year converted to a number, smaller first. A converted value of 0 becomes
        /// 999, so those classes go after numeric years. For example, AnoNome "5" against "10"
        /// compares 5 &lt; 10 and gives -1. When the numbers are equal, the year text is compared
        /// first and then the class name, which decides between "5"/"A" and "5"/"B".
        /// </summary>
        private int CompareTurmas(Turma t1, Turma t2)
        {
            int AnoT1, AnoT2;
            string a = t1.AnoNome;
            AnoT1 = MioConv.ToInt(a);
            if (AnoT1 == 0)
                AnoT1 = 999;
            string t1nome = t1.Nome;


            string b = t2.AnoNome;
            AnoT2 = MioConv.ToInt(b);
            if (AnoT2 == 0)
                AnoT2 = 999;
            string t2nome = t2.Nome;

            int res;
            if (AnoT1 < AnoT2)
                res = -1;
            else if (AnoT1 > AnoT2)
                res = 1;
            else
            {
                // Equal numeric years may still have different texts, for instance two texts that
                // both became 999, so the texts are compared before the names.
                res = MioCompare.String(a, b);
                if (res != 0)
                    return res;
                else // somente se os anos das turmas forem iguais
                {
                    return MioCompare.String(t1nome, t2nome);
                }
            }
            return res;
        }


        /// <summary>
        /// apaga todas as turmas
        /// </summary>
        public void DeleteAll()
        {
            // Loads through this class's SelectAll, so only classes of the current academic year
            // are deleted. Each pass deletes the first item and removes it from the list, so the
            // loop ends with an empty list whatever Delete returns.
            this.SelectAll();
            while (this.Count > 0)
            {
                this[0].Delete();
                this.RemoveAt(0);
            }

        }



        /// <summary>
        /// selecciona as turmas pelo regime fornecido
        /// </summary>
        /// <param name="regime">Regime de ensino</param>
        /// <returns>turmas</returns>
        public static TurmaList GetByRegime(QuabeLor.Business.RegimeEnsinos.RegimeEnsino regime)
        {
            var turmas = new TurmaList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            // A null regime gives an empty list without running a query.
            if (regime == null)
                return turmas;
            turmas.SelectByrefRegime(regime.ID);
            return turmas;
        }


        /// <summary>
        /// selecciona as turmas pelo ciclo e regime fornecidos
        /// </summary>
        /// <param name="ciclo">ciclo</param>
        /// <param name="regime">regime</param>
        /// <returns>turmas</returns>
        public static TurmaList GetByCicloRegime(QuabeLor.Business.Entidades.Establecimento entidade, QuabeLor.Business.Turmas.Ciclos.TurmaCiclo ciclo, QuabeLor.Business.RegimeEnsinos.RegimeEnsino regime)
        {
            var turmas = new TurmaList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            // Any null argument yields an empty list; otherwise the query also uses the current
            // academic year.
            if ((regime == null) || (ciclo == null) || (entidade == null))
                return turmas;
            turmas.SelectCicloRegime(ciclo.ID, regime.ID, entidade.ID, Sige3.Business.Sige3AppBase.AnoLectivoID);
            return turmas;
        }
        /// <summary>
        /// Seleciona todas as turmas sem qualquer filtro
        /// </summary>
        /// <param name="database">database</param>
        /// <returns>Lista das turmas</returns>
        public static TurmaList SelectAll(QuabeLor.Data.Sige3.Sige3Database database)
        {
            var value = new TurmaList(database);
            // Uses the database passed in, with the application's current academic year as the
            // query filter.
            value.SelectRowAll1(Sige3.Business.Sige3AppBase.AnoLectivoID);
            return value;
        }



        public static TurmaList GetAll()
        {
            var value = SelectAll(Sige3.Business.Sige3AppBase.Database);
            return value;
        }

        /// <summary>
        /// Seleciona as turmas pela entidade fornecida
        /// </summary>
        /// <param name="entidade">Entidade de relacionamento</param>
        /// <returns>Turmas</returns>
        public static TurmaList GetByEntidade(QuabeLor.Business.Entidades.Establecimento entidade)
        {
            var item = new TurmaList(Sige3.Business.Sige3AppBase.Database);
            // Through SelectByEstablecimento the result holds only the establishment's classes in
            // the current academic year; a null establishment gives an empty list.
            if (entidade == null)
                return item;
            item.SelectByEstablecimento(entidade.ID);
            return item;

        }

        /// <summary>
        /// Seleciona as turmas pela entidade fornecida
        /// que sejam do regime fornecido
        /// </summary>
        /// <param name="entidade">Entidade de relacionamento</param>
        /// <returns>Turmas</returns>
        public static TurmaList GetByEntidadeRegime(QuabeLor.Business.Entidades.Establecimento entidade, QuabeLor.Business.RegimeEnsinos.RegimeEnsino regime)
        {
            var item = new TurmaList(Sige3.Business.Sige3AppBase.Database);
            if (entidade == null)
                return item;

            item.SelectByEstablecimento(entidade.ID);
            // The regime filter runs after the establishment query, so regime must be non-null
            // whenever entidade is.
            item.RemoveAll(p => p.refRegime != regime.ID);

            return item;

        }


        /// <summary>
        /// apaga da database todas as turmas
        /// </summary>
        /// <param name="database">database</param>
        public static void DeleteAll(QuabeLor.Data.Sige3.Sige3Database database)
        {
            // Deletes through the instance DeleteAll on the given database, so the current
            // academic year filter applies here too.
            var value = new TurmaList(database);
            value.DeleteAll();
        }



        public void GetUpdates(DateTime LastUpdate)
        {

            // Forwards to the base method and adds no filtering.
            base.GetUpdates(LastUpdate);
        }

        /// <summary>
        /// selecciona as turmas pelo ano e nome fornecidos
        /// </summary>
        /// <param name="Ano"></param>
        /// <param name="Nome"></param>
        public void SelectByAnoNome(string Ano, string Nome)
        {
            // Starts from the current academic year's classes. The predicate returns true to
            // remove a class. An empty stored name is kept only when Nome is also empty, and in
            // that case the year is not checked. A non-empty stored name is removed when Nome is
            // empty, and the year follows the same rule. Otherwise name and year must both match
            // after trimming and upper-casing, so Ano " 5 " with Nome "a" keeps a class with
            // AnoNome "5" and Nome "A".
            this.SelectAll();
            this.RemoveAll(ta => {
                if (string.IsNullOrEmpty(ta.Nome))
                    return !string.IsNullOrEmpty(Nome);
                if (string.IsNullOrEmpty(Nome))
                    return true;
                if (string.IsNullOrEmpty(ta.AnoNome))
                    return !string.IsNullOrEmpty(Ano);
                if (string.IsNullOrEmpty(Ano))
                    return true;

                bool removevalue = true;
                if (ta.Nome.Trim().ToUpper() == Nome.Trim().ToUpper())
                    if (ta.AnoNome.Trim().ToUpper() == Ano.Trim().ToUpper())
                        removevalue = false;

                return removevalue;
            });

        }

        public int IndexOfRefCiclo(long id)
        {

            // Returns the index of the first class in the given cycle, or -1.
            for (int index = 0; index < Count; index++)
            {
                if (this[index].refCiclo == id)
                    return index;
            }
            return -1;
        }

        internal int IndexOfAno(string p)
        {
            for (int index = 0; index < Count; index++)
            {
                if (this[index].AnoNome == p)
                    return index;
            }
            return -1;
        }

        internal int IndexOfAno(Ano p)
        {
            // A null year gives -1.
            if (p == null)
                return -1;
            for (int index = 0; index < Count; index++)
            {
                // Compares the class year reference against the year ID.
                if (this[index].refAno == p.ID)
                    return index;
            }
            return -1;
        }

        internal int IndexRefTurma(long p)
        {
            // Same search as IndexOfID.
            for (int index = 0; index < Count; index++)
            {
                if (this[index].TurmaID == p)
                    return index;
            }
            return -1;
        }

        internal int IndexOfTurma(string turma)
        {
            // Exact, case-sensitive match on Nome, unlike the trimmed, upper-cased comparison in
            // SelectByAnoNome.
            for (int index = 0; index < Count; index++)
            {
                if (this[index].Nome == turma)
                    return index;
            }
            return -1;
        }

        public static Turma GetByForcedAnoLectivo(Turma tapos, long p)
        {
            TurmaList turmas = new TurmaList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            // Loads every class of academic year p and looks for the first one that matches tapos
            // on cycle, year reference, name, establishment and regime. When none matches, tapos
            // itself is returned, so the caller never gets null.
            turmas.SelectRowAll1(p);

            for (int index = 0; index < turmas.Count; index++)
            {
                Turma item = turmas[index];
                if ((item.refCiclo == tapos.refCiclo) &&
                    (item.refAno == tapos.refAno) &&
                    (item.Nome == tapos.Nome) &&
                    (item.refEstablecimento == tapos.refEstablecimento) &&
                    (item.refRegime == tapos.refRegime))
                    return item;
            }

            return tapos;
        }

        public void SelectByEstablecimento(long id)
        {
            // Loads by establishment, then keeps only the current academic year's classes;
            // GetByEntidade and GetByEntidadeRegime rely on this filter.
            this.SelectByrefEstablecimento(id);            
            this.RemoveAll(p => p.refAnoLectivo != Sige3.Business.Sige3AppBase.AnoLectivoID);
        }
    }
}
