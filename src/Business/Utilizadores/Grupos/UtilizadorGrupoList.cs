/*
 * Holds a typed list of UtilizadorGrupo entities, plus selection by type, user and attendance
 * terminal, lookups by name, ID and type, and static factories. SelectByTipo and
 * SelectByUtilizador clear the list before loading, so they replace its contents. SelectForGestor
 * loads every group into a separate list and copies a subset back in a fixed type order.
 * AddNewGroup treats the group name as the key, returning the existing group with that name or
 * creating one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace QuabeLor.Business.Utilizadores.Grupos
{
    public partial class UtilizadorGrupoList : QuabeLor.Data.Sige3.tblUtilizadorGrupoList<UtilizadorGrupo>, ItblUtilizadorGrupoList, IList, ICollection, IEnumerable
    {
        public UtilizadorGrupoList(QuabeLor.Data.Sige3.Sige3Database db) : base(db)
        {
        }

        /// <summary>
        /// The base list calls this factory for each row it reads, so loaded items are
        /// UtilizadorGrupo objects with their business overrides.
        /// </summary>
        protected override UtilizadorGrupo CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new UtilizadorGrupo(database);
        }

        /// <summary>
        /// The business helper is created on first use and reused after that.
        /// </summary>
        public UtilizadorGrupoListBusinessBase GetBusiness()
        {
            if (this._business == null)
                this._business = new QuabeLor.Sige3.Utilizadores.Grupos.UtilizadorGrupoListBusiness(this);
            return this._business;
        }

        public List<object> AsGeneric
        {
            get { return this.GetGenericList(); }
        }

        /// <summary>
        /// Builds a new List&lt;object&gt; on every read. Changes made to the returned list do not
        /// affect this one.
        /// </summary>
        private List<object> GetGenericList()
        {
            List<object> list = new List<object>();
            for (int i = 0; i < this.Count; i++)
                list.Add(this[i]);
            return list;
        }

        /// <summary>
        /// Does a linear scan by UtilizadorGrupoID. The overload taking an entity delegates here
        /// and expects a non-null item.
        /// </summary>
        public bool Contains(long ID)
        {
            foreach (UtilizadorGrupo item in this)
            {
                if (item.UtilizadorGrupoID == ID)
                    return true;
            }
            return false;
        }

        public bool Contains(UtilizadorGrupo item)
        {
            return this.Contains(item.UtilizadorGrupoID);
        }

        public void SelectByTipo(QuabeLor.Types.Enums2.UtilizadorGrupoTipos Tipo)
        {
            this.Clear();
            this.SelectRowByTipo((int)Tipo);
        }

        public virtual void SelectByUtilizador(QuabeLor.Business.Utilizadores.Utilizador utilizador)
        {
            this.Clear();
            // A null user leaves the list empty, because Clear has already run.
            if (utilizador == null)
                return;
            this.SelectRowByUtilizador(utilizador.UtilizadorID);
        }

        public void SelectRowByUtilizador(long id)
        {
            // Unlike SelectByUtilizador, this method makes no Clear call.
            this.SelecRowByUtilizador(id);
        }

        /// <summary>
        /// The list is refilled from a full load through six passes, one per listed Tipo value.
        /// Each pass appends the groups whose Tipo matches, so the pass order sets the result
        /// order. Groups of any type not listed are left out, and no group is added twice because
        /// each group has a single Tipo.
        /// </summary>
        public void SelectForGestor()
        {
            this.Clear();
            UtilizadorGrupoList list = new UtilizadorGrupoList(this.Database);
            list.SelectAll();
            this.GestorTipo(list, unchecked((QuabeLor.Types.Enums2.UtilizadorGrupoTipos)(-5)), false);
            this.GestorTipo(list, unchecked((QuabeLor.Types.Enums2.UtilizadorGrupoTipos)(-3)), false);
            this.GestorTipo(list, unchecked((QuabeLor.Types.Enums2.UtilizadorGrupoTipos)(-4)), false);
            this.GestorTipo(list, unchecked((QuabeLor.Types.Enums2.UtilizadorGrupoTipos)(-2)), false);
            this.GestorTipo(list, unchecked((QuabeLor.Types.Enums2.UtilizadorGrupoTipos)(-6)), false);
            this.GestorTipo(list, unchecked((QuabeLor.Types.Enums2.UtilizadorGrupoTipos)(-8)), false);
        }

        private void GestorTipo(UtilizadorGrupoList lista, QuabeLor.Types.Enums2.UtilizadorGrupoTipos tipo, bool all)
        {
            for (int i = 0; i < lista.Count; i++)
            {
                // When all is true, tipo is ignored and every group with a non-negative Tipo is
                // appended.
                if ((!all && lista[i].Tipo == tipo) || (all && (int)lista[i].Tipo >= 0))
                    this.Add(lista[i]);
            }
        }

        /// <summary>
        /// Returns the index of the first group whose Nome matches exactly, using a case-sensitive
        /// ==. Null or empty names return -1. The loop stops as soon as a match is found.
        /// </summary>
        public int IndexOf(string Nome)
        {
            int index = -1;
            if (string.IsNullOrEmpty(Nome))
                return -1;
            for (int i = 0; i < this.Count && index == -1; i++)
            {
                if (this[i].Nome == Nome)
                    index = i;
            }
            return index;
        }

        public int IndexOf(UtilizadorGrupo grupo)
        {
            if (grupo == null)
                return -1;
            return this.IndexOfID(grupo.UtilizadorGrupoID);
        }

        public int IndexOfID(long ID)
        {
            int index = -1;
            for (int i = 0; i < this.Count && index == -1; i++)
            {
                if (this[i].UtilizadorGrupoID == ID)
                    index = i;
            }
            return index;
        }

        public int IndexOfTipo(QuabeLor.Types.Enums2.UtilizadorGrupoTipos Tipo)
        {
            int index = -1;
            for (int i = 0; i < this.Count && index == -1; i++)
            {
                // Null entries are skipped rather than dereferenced.
                if (this[i] != null && this[i].Tipo == Tipo)
                    index = i;
            }
            return index;
        }

        public static UtilizadorGrupoList GetByTipo(QuabeLor.Data.Sige3.Sige3Database database, QuabeLor.Types.Enums2.UtilizadorGrupoTipos tipo)
        {
            UtilizadorGrupoList list = new UtilizadorGrupoList(database);
            list.SelectByTipo(tipo);
            return list;
        }

        public static UtilizadorGrupoList GetByV2Assiduidade(long utilizadorID, long terminalID)
        {
            UtilizadorGrupoList list = new UtilizadorGrupoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.SelecRowByV2Assiduidade(utilizadorID, terminalID);
            return list;
        }

        public static UtilizadorGrupoList SelectAll(QuabeLor.Data.Sige3.Sige3Database db)
        {
            UtilizadorGrupoList list = new UtilizadorGrupoList(db);
            list.SelectAll();
            return list;
        }

        /// <summary>
        /// Matching is by exact name only: an existing group with the same Nome is returned
        /// unchanged, even if its Tipo differs from utg. Otherwise a new group is created with
        /// InsertTemp, given utg's name and type, and saved with Update. For example, a utg with
        /// Tipo Seleccionar produces a stored group of type Default.
        /// </summary>
        public static UtilizadorGrupo AddNewGroup(QuabeLor.Data.Sige3.Sige3Database db, UtilizadorGrupo utg)
        {
            int index;
            UtilizadorGrupoList list = new UtilizadorGrupoList(db);
            list.SelectAll();
            index = list.IndexOf(utg.Nome);
            if (index == -1)
            {
                UtilizadorGrupo grupo = new UtilizadorGrupo(db);
                grupo.InsertTemp();
                grupo.Nome = utg.Nome;
                grupo.Tipo = utg.Tipo;
                grupo.deleted = 0;
                // An unselected type (Seleccionar) defaults to the Default type.
                if ((int)grupo.Tipo == (int)QuabeLor.Types.Enums2.UtilizadorGrupoTipos.Seleccionar)
                    grupo.Tipo = QuabeLor.Types.Enums2.UtilizadorGrupoTipos.Default;
                grupo.Update();
                return grupo;
            }
            return list[index];
        }

        public static UtilizadorGrupoList GetAll()
        {
            return SelectAll(QuabeLor.Sige3.Business.Sige3AppBase.Database);
        }

        public void SortByNome()
        {
            this.Sort(SortNomeComp);
        }

        /// <summary>
        /// Used by SortByNome to order groups by Nome through MioCompare.String.
        /// </summary>
        private int SortNomeComp(UtilizadorGrupo ut1, UtilizadorGrupo ut2)
        {
            return QuabeLor.MioCompare.String(ut1.Nome, ut2.Nome);
        }
    }
}
