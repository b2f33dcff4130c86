/*
 * List of cost-centre assignments. Static factories fill a new list on the application database in
 * two ways: through the base SelectBy queries, keyed by user, class, year, cycle or user group, or
 * by loading every row and then removing those whose Tipo differs. Index helpers search by row ID,
 * user ID or cost-centre ID, always returning the first match or -1. SetCentroCusto brings the
 * rows the list holds down to a single cost centre, soft-deleting the others and inserting a new
 * row when none remains.
 */
using System;
using System.Collections.Generic;

using QuabeLor.Data.Sige3;
using QuabeLor.Data;

using QuabeLor.Types;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;
using TiposCentroCusto = QuabeLor.Types.Enums2.TiposCentroCusto;

namespace QuabeLor.Business.CentroCustos
{
    public class CentroCustoUtilizadoresList : tblCentroCustoUtilizadoresList<CentroCustoUtilizadores>
    {
        #region / .ctor /

        /// <summary>
        /// Creates a new instance of this class
        /// </summary>
        /// <param name="db">QuabeLor.Data.Sige3.Sige3Database</param>
        public CentroCustoUtilizadoresList(Sige3Database db)
            : base(db)
        {
        }
        #endregion / .ctor /
        #region / Properties /

        /// <summary>
        /// Builds a new List&lt;object&gt; on every read by copying item references.
        /// </summary>
        public List<object> AsGeneric { get { return GetAsGeneric(); } }

        private List<object> GetAsGeneric()
        {
            List<object> list = new List<object>();
            for (int i = 0; i < base.Count; i++) list.Add(base[i]);
            return list;
        }
        #endregion / Properties /

        #region / Methods /

        #region Template methods /

        protected override CentroCustoUtilizadores CreateItem(Sige3Database database)
        {
            return new CentroCustoUtilizadores(database);
        }

        public CentroCustoUtilizadoresList Clone()
        {
            // Shallow MemberwiseClone: reference-type fields, including any item storage the base
            // list keeps in them, are shared with the original.
            return (CentroCustoUtilizadoresList)this.MemberwiseClone();
        }
        #endregion Template methods /

        #region / List methods /

        #region / Contains /
        public bool Contains(CentroCustoUtilizadores item)
        {
            return IndexOf(item) != -1;
        }

        #endregion / Contains /

        /// <summary>
        /// Private wrapper used by GetByUtilizadorID.
        /// </summary>
        private void SelectByUtilizador(Int64 id)
        {
            SelectRowByUtilizador(id);
        }

        #region / IndexOf /

        /// <summary>
        /// Linear scan that stops at the first ID match and returns -1 when absent.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int result = -1;
            for (int i = 0; i < this.Count && result == -1; i++)
                if (this[i].ID == ID) result = i;

            return result;
        }

        /// <summary>
        /// Null gives -1; otherwise matching is by ID.
        /// </summary>
        public int IndexOf(CentroCustoUtilizadores item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }
        #endregion / IndexOf /
        #endregion / List methods /

        #region / Select methods /

        public static CentroCustoUtilizadoresList SelectAll(Sige3Database db)
        {
            CentroCustoUtilizadoresList ls = new CentroCustoUtilizadoresList(db);
            ls.SelectAll();
            return ls;
        }

        /// <summary>
        /// Hides the base SelectAll with new and only forwards to it.
        /// </summary>
        public new void SelectAll()
        {
            base.SelectAll();
        }
        #endregion / Select methods /
        #endregion / Methods /

        /// <summary>
        /// Procura e retorna indice da lista a partir do refutilizador
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int IndexOfUtilizadorID(Int64 id)
        {
            // Returns the first row for the user, so with several rows for the same user the later
            // ones are not reached.
            for (int i = 0; i < this.Count; i++)
                
                if (this[i].refUTilizador == id) return i;
            return -1;
        }

        public static CentroCustoUtilizadoresList GetByUtilizadorID(Int64 id)
        {
            // Each factory below builds a new, uncached list on the application database.
            CentroCustoUtilizadoresList ls = new CentroCustoUtilizadoresList(Sige3AppBase.Database);
            ls.SelectByUtilizador(id);
            return ls;
        }

        /// <summary>
        /// Retorna Lista Filtrada Pela TURMA-ID
        /// </summary>
        /// <param name="turmaid"></param>
        /// <returns></returns>
        public static CentroCustoUtilizadoresList GetByRefTurma(Int64 turmaid)
        {
            CentroCustoUtilizadoresList ls = new CentroCustoUtilizadoresList(Sige3AppBase.Database);
            ls.SelectByrefTurma(turmaid);
            return ls;
        }

        public static CentroCustoUtilizadoresList GetByRefAno(Int64 AnoId)
        {
            CentroCustoUtilizadoresList ls = new CentroCustoUtilizadoresList(Sige3AppBase.Database);
            ls.SelectByrefAno(AnoId);
            return ls;
        }

        public static CentroCustoUtilizadoresList GetByRefTurmaCiclo(Int64 CicloID)
        {
            CentroCustoUtilizadoresList ls = new CentroCustoUtilizadoresList(Sige3AppBase.Database);
            ls.SelectByrefTurmaCiclo(CicloID);
            return ls;
        }

        public static CentroCustoUtilizadoresList GetByRefUtilizadorGrupo(Int64 id)
        {
            CentroCustoUtilizadoresList ls = new CentroCustoUtilizadoresList(Sige3AppBase.Database);
            ls.SelectByrefUtilizadorGrupo(id);
            return ls;
        }

        /// <summary>
        /// Index of the first row on the given cost centre, or -1.
        /// </summary>
        public int IndexOfCentroCustoID(Int64 centroid)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if(centroid == this[i].refcentrocusto) return i;
            }
            return -1;
        }

        /// <summary>
        /// Does nothing if either argument is null. It walks backwards so that RemoveAt does not
        /// shift indexes still to be visited. Every row on another cost centre is marked Deleted,
        /// saved and dropped from the list. If no row is left, a new row for c and ut is inserted
        /// with constructor defaults (Tipo Indefenido). Example: rows on centres 3, 7, 7 with c.ID
        /// 7 leave the two rows on 7 and insert nothing; a single row on 3 ends with one new row on
        /// 7. The new row is inserted but not added to this list.
        /// </summary>
        internal void SetCentroCusto(CentroCusto c, Utilizador ut)
        {
            if (c == null || ut ==null) return;
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (this[i].refcentrocusto != c.ID)
                {
                    // Soft delete: the row is saved with the Deleted flag set, then dropped from
                    // the in-memory list.
                    this[i].deleted = Deleteds.Deleted;
                    this[i].Update();
                    this.RemoveAt(i);
                }
            }

            if (this.Count == 0)
            {
                CentroCustoUtilizadores ccu = new CentroCustoUtilizadores(Sige3AppBase.Database);
                ccu.refcentrocusto = c.ID;
                ccu.refUTilizador = ut.ID;
                ccu.Insert();
            }

        }

        public static CentroCustoUtilizadoresList GetWithAno()
        {

            CentroCustoUtilizadoresList ls = new CentroCustoUtilizadoresList(Sige3AppBase.Database);
            // Filtering happens in memory after loading every row, so the cost grows with the
            // whole table.
            ls.SelectAll();
            
            // Keeps only rows whose Tipo is Ano. The methods below follow the same pattern for
            // Turma, Ciclo, Utilizador and Grupo.
            ls.RemoveAll(p => p.Tipo != TiposCentroCusto.Ano);
            return ls;
        }

        public static CentroCustoUtilizadoresList GetWithTurma()
        {
            CentroCustoUtilizadoresList ls = new CentroCustoUtilizadoresList(Sige3AppBase.Database);
            ls.SelectAll();
            ls.RemoveAll(p => p.Tipo != TiposCentroCusto.Turma);
            return ls;
        }


        public static CentroCustoUtilizadoresList GetWithCiclo()
        {
            CentroCustoUtilizadoresList ls = new CentroCustoUtilizadoresList(Sige3AppBase.Database);
            ls.SelectAll();
            ls.RemoveAll(p => p.Tipo != TiposCentroCusto.Ciclo);
            return ls;
        }


        public static CentroCustoUtilizadoresList GetWithUtilizador()
        {
            CentroCustoUtilizadoresList ls = new CentroCustoUtilizadoresList(Sige3AppBase.Database);
            ls.SelectAll();
            ls.RemoveAll(p => p.Tipo != TiposCentroCusto.Utilizador);
            return ls;
        }


        public static CentroCustoUtilizadoresList GetWithGrupo()
        {
            CentroCustoUtilizadoresList ls = new CentroCustoUtilizadoresList(Sige3AppBase.Database);
            ls.SelectAll();
            ls.RemoveAll(p => p.Tipo != TiposCentroCusto.Grupo);
            return ls;
        }

        /// <summary>
        /// Builds a new list on every call, unlike the cached CartaoHistoricoList.All.
        /// </summary>
        public static CentroCustoUtilizadoresList GetAll()
        {
            CentroCustoUtilizadoresList ls = new CentroCustoUtilizadoresList(Sige3AppBase.Database);
            ls.SelectAll();
            return ls;
        }
    }
}
