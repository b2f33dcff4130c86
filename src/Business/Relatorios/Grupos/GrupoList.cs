/*
 * Holds the Grupo rows of a report, usually loaded by refRelatorio. It finds groups by ID, by
 * Nivel or by list position, and it measures line heights from each group's fields and totals. The
 * static helpers build and load a fresh list from the application-wide database.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Net.Sockets;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Applications;
using QuabeLor.Business.Relatorios.Campos;
using QuabeLor.Business.Relatorios.Businesses;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Relatorios.Grupos
{
    public class GrupoList : rptGrupoList<Grupo>, IGrupoList
    {
        #region variáveis

        [NonSerialized]
        private GrupoListBusiness _business;

        #endregion

        #region Construtores

        public GrupoList(Sige3Database db)
            : base(db)
        {
        }

        protected override Grupo CreateItem(Sige3Database database)
        {
            return new Grupo(database);
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Each read builds a new object list that holds the same items, so changes to the returned
        /// list don't affect this collection.
        /// </summary>
        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }

        private List<object> GetAsGeneric()
        {
            List<Object> ret = new List<Object>();

            for (int i = 0; i < this.Count; i++)
                ret.Add(this[i]);

            return ret;
        }

        #endregion

        #region Metodos

        public GrupoList Clone()
        {
            return (GrupoList)this.MemberwiseClone();
        }

        public bool Contains(Grupo item)
        {
            return (IndexOf(item) != -1);
        }

        public void SelectByrefRelatorio(long id)
        {
            SelectRowByRelatorio(id);
        }

        public void SelectByrefRelatorioNivel(long id, int nivel)
        {
            base.SelectByrefRelatorioNivel(id, nivel);
        }

        /// <summary>
        /// Linear scan that stops at the first matching ID and returns -1 when none matches.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int ret = -1;

            for (int i = 0; i < this.Count && ret == -1; i++)
                if (this[i].ID == ID)
                    ret = i;

            return ret;
        }

        public int IndexOf(Grupo item)
        {
            if (item == null)
                return -1;

            return IndexOfID(item.ID);
        }

        public static GrupoList SelectByRelatorioID(Sige3Database db, long id)
        {
            GrupoList list = new GrupoList(db);

            list.SelectByrefRelatorio(id);

            return list;
        }

        /// <summary>
        /// Runs one field query per group and returns true as soon as any group's fields already
        /// use the given order index.
        /// </summary>
        public bool VerificaIndexCampo(int ordem)
        {
            for (int i = 0; i < this.Count; i++)
            {
                CampoList l = CampoList.SelectByGrupoID(Sige3AppBase.Database, this[i].ID);
                if (l.IndexOfIndex(ordem) != -1)
                {
                    return true;
                }
            }
             
            return false;
        }

        public Grupo getGroupByNivel(int level)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Nivel == level) return this[i];
            }
            return null;
        }
        /// <summary>
        /// The line height is the tallest field height among the group's non-key fields. A group
        /// with no fields gives 0.
        /// </summary>
        public int GetLineHeight(IGrupo ig, int level)
        {
            Grupo g = ig as Grupo;
            int campoHeight = 0;
            int maxHeight = 0;

            for (int i = 0; i < g.ListaCampos.Count; i++)
            {
                campoHeight = g.ListaCampos[i].GetHeightLinha();
                if (campoHeight > maxHeight) maxHeight = campoHeight;
            }

            return maxHeight;
        }
        /// <summary>
        /// The tallest total height plus one. For example, totals of height 2 and 3 give 4, and a
        /// group with no totals gives 1.
        /// </summary>
        public int GetTotalHeight(IGrupo ig, int level)
        {
            Grupo g = ig as Grupo;
            int campoHeight = 0;
            int maxHeight = 0;

            for (int i = 0; i < g.Totais.Count; i++)
            {
                campoHeight = g.Totais[i].GetHeightLinha();
                if (campoHeight > maxHeight) maxHeight = campoHeight;
            }

            return maxHeight + 1;
        }

        /// <summary>
        /// Returns the item that follows the matching group in list position, not the group at
        /// level+1, so the result depends on the order the rows were loaded in. Returns null when
        /// the match is last or no group has that level.
        /// </summary>
        public Grupo getNextGroupByNivel(int level)
        {

            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Nivel == level)
                {

                    if (i + 1 < this.Count)
                        return this[i + 1];
                    else
                        return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the item just before the matching group in list position. Returns null when the
        /// match is first or there is no match.
        /// </summary>
        public Grupo getPrevGroupByNivel(int level)
        {

            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Nivel == level)
                {

                    if (i != 0)
                        return this[i - 1];
                    else
                        return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns -1 for an empty list, otherwise the highest Nivel present.
        /// </summary>
        internal int GetNivelMax()
        {
            int max = -1;

            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Nivel > max)
                    max = this[i].Nivel;
            }

            return max;
        }

        /// <summary>
        /// The next level equals the number of groups the report already has. For example, a report
        /// with 3 groups yields 3. A null report yields -1.
        /// </summary>
        public static int GetNextLevel(Relatorio r)
        {
            if (r == null)
                return -1;

            GrupoList list = new GrupoList(Sige3AppBase.Database);
            list.SelectByrefRelatorio(r.ID);

            return list.Count;
        }
        public GrupoListBusinessBase GetBusiness()
        {
            if (_business == null)
                _business = new GrupoListBusiness(this);

            return _business;
        }

        public static GrupoList GetAll()
        {
            GrupoList grupos = new GrupoList(Sige3AppBase.Database);
            grupos.SelectAll();
            return grupos;
        }

        IGrupo IGrupoList.getGroupByNivel(int level)
        {
            return getGroupByNivel(level);
        }

        IGrupo IGrupoList.getNextGroupByNivel(int level)
        {
            return getNextGroupByNivel(level);
        }

        IGrupo IGrupoList.getPrevGroupByNivel(int level)
        {
            return getPrevGroupByNivel(level);
        }

        #endregion

    }
}
