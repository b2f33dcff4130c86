/*
 * Keeps one user's groups as two parallel collections: the UtilizadorGrupo entities in this list
 * and the membership rows in Lista. AddGrupo and RemoveGrupo change both together, matching groups
 * by UtilizadorGrupoID and doing nothing for null, duplicate or absent groups. DeleteAll deletes
 * every membership row from the database and empties both collections. The three-argument
 * constructor builds both collections from preloaded membership rows.
 */
using System.Collections.Generic;

namespace QuabeLor.Business.Utilizadores.Grupos
{
    public partial class Utilizador_Grupos : UtilizadorGrupoList
    {
        public Utilizador_Grupos(QuabeLor.Business.Utilizadores.Utilizador ut) : base(ut.Database)
        {
            this._utilizador = ut;
        }

        /// <summary>
        /// The loop walks backwards so that removing a null row does not shift indexes still to be
        /// visited. This means the caller's grupos list is modified and the entities end up in
        /// reverse order. For example, rows [A, null, B] give entities [B, A] and leave grupos as
        /// [A, B]. An entity is taken from gl when the ID is found there, and otherwise from the
        /// row's Grupo.
        /// </summary>
        public Utilizador_Grupos(QuabeLor.Business.Utilizadores.Utilizador ut, List<UtilizadorGrupos> grupos, UtilizadorGrupoList gl) : base(ut.Database)
        {
            this._utilizador = ut;
            for (int i = grupos.Count - 1; i >= 0; i--)
            {
                if (grupos[i] == null)
                {
                    grupos.RemoveAt(i);
                }
                else
                {
                    int index = gl.IndexOfID(grupos[i].refUtilizadorGrupo);
                    if (index != -1)
                        this.Add(gl[index]);
                    else
                        this.Add(grupos[i].Grupo);
                }
            }
            UtilizadorGruposList lista = new UtilizadorGruposList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            lista.AddRange(grupos);
            this._lista = lista;
        }

        public QuabeLor.Business.Utilizadores.Utilizador Utilizador
        {
            get { return this._utilizador; }
        }

        public UtilizadorGruposList Lista
        {
            get { return this.GetLista(); }
        }

        /// <summary>
        /// Created empty on first access when no rows were supplied.
        /// </summary>
        private UtilizadorGruposList GetLista()
        {
            if (this._lista != null)
                return this._lista;
            this._lista = new UtilizadorGruposList(this.Database);
            return this._lista;
        }

        public override void SelectByUtilizador(QuabeLor.Business.Utilizadores.Utilizador utilizador)
        {
            // A null user is ignored, and both collections keep their current contents. Otherwise
            // the groups and the membership rows are each reloaded for the user.
            if (utilizador == null)
                return;
            base.SelectByUtilizador(utilizador);
            this.Lista.SelectByUtilizador(utilizador);
        }

        public void AddGrupo(UtilizadorGrupo grupo)
        {
            if (grupo == null)
                return;
            // Nothing happens if the group is already present. Otherwise the membership row is
            // added through Lista first, then the entity.
            int index = this.IndexOfGrupo(grupo);
            if (index > -1)
                return;
            this.Lista.AddRow(this._utilizador, grupo);
            this.Add(grupo);
        }

        public void AddGrupo(UtilizadorGrupo grupo, string externalID)
        {
            if (grupo == null)
                return;
            int index = this.IndexOfGrupo(grupo);
            if (index > -1)
                return;
            this.Lista.AddRow(this._utilizador, grupo, externalID);
            this.Add(grupo);
        }

        public void RemoveGrupo(UtilizadorGrupo grupo)
        {
            if (grupo == null)
                return;
            // Nothing happens if the group is absent. Otherwise the membership row is removed,
            // then the entity at the same position.
            int index = this.IndexOfGrupo(grupo);
            if (index == -1)
                return;
            this.Lista.RemoveRow(this._utilizador, grupo);
            this.RemoveAt(index);
        }

        public void DeleteAll()
        {
            while (this.Lista.Count > 0)
            {
                // Each membership row is deleted from the database and then dropped from Lista.
                // The group entities are only removed from this list, not deleted.
                this.Lista[0].Delete();
                this.Lista.RemoveAt(0);
            }
            while (this.Count > 0)
                this.RemoveAt(0);
        }

        /// <summary>
        /// Does a linear search by UtilizadorGrupoID. grupo must not be null.
        /// </summary>
        public int IndexOfGrupo(UtilizadorGrupo grupo)
        {
            int index = -1;
            for (int i = 0; i < this.Count && index == -1; i++)
            {
                if (this[i].UtilizadorGrupoID == grupo.UtilizadorGrupoID)
                    index = i;
            }
            return index;
        }

        /// <summary>
        /// Collects the warehouses of all groups, each listed once by refArmazem, in order of first
        /// appearance. Each group queries its own warehouse links, so this runs one query per
        /// group.
        /// </summary>
        public QuabeLor.Business.Armazems.ArmazemList GetArmazens()
        {
            QuabeLor.Business.Armazems.ArmazemList lista = new QuabeLor.Business.Armazems.ArmazemList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            for (int i = 0; i < this.Count; i++)
            {
                QuabeLor.Business.Utilizadores.Grupos.UtilizadorGrupoArmazemList arms = this[i].GetArmazens();
                for (int j = 0; j < arms.Count; j++)
                {
                    if (lista.IndexOfID (arms[j].refArmazem) == -1)
                        lista.Add(arms[j].Armazem);
                }
            }
            return lista;
        }

        internal bool IsIn(long refUtilizadorGrupo)
        {
            // Answers from the membership rows in Lista, not from the entities in this list.
            return this.Lista.IsIn(refUtilizadorGrupo);
        }
    }
}
