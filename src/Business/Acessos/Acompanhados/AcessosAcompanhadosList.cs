/*
 * Holds accompanied-access rows loaded through the inherited data list. It adds ID lookups,
 * filters that remove rows in place, and accessors that treat the first row as describing the
 * whole list. Rows are loaded with SelectByUtilizadorAcompanhado or
 * SelectByUtilizadorAcompanhante, or through the static GetByUser, which picks the side from the
 * user's type. The ClearAcompanhanteNotSelected, ClearAcompanhadoNotSelected and RemoveNotSelected
 * filters then trim what was loaded. GetAcompanhantes builds a list with one row per distinct
 * accompanying user.
 */
using QuabeLor.Business.Utilizadores;using QuabeLor.Strings;
using System.Collections.Generic;

namespace QuabeLor.Business.Acessos.Acompanhados
{
    public class AcessosAcompanhadosList : QuabeLor.Data.Sige3.tblAcessosAcompanhadosList<AcessosAcompanhados>
    {
		#region Constructors

        public AcessosAcompanhadosList(QuabeLor.Data.Sige3.Sige3Database db) : base(db) { }
        
        #endregion Constructors
        #region Methods
		/// <summary>
		/// MemberwiseClone copies fields only, so the clone's reference fields point to the same
		/// objects as the original's.
		/// </summary>
		public AcessosAcompanhadosList Clone()
		{
			return (AcessosAcompanhadosList) MemberwiseClone();
		}
		
        /// <summary>
        /// Matches by ID through IndexOf, not by reference, so a different object with the same ID
        /// counts as present.
        /// </summary>
        public bool Contains(AcessosAcompanhados item)
        {
            return (IndexOf(item) != -1);
        }

        public List<object> AsGeneric
        {
            get { return GetGenericList(); }
        }

        /// <summary>
        /// Copies item references into a new List&lt;object&gt;. Adding to or removing from that
        /// list does not change this one, but the items themselves are shared.
        /// </summary>
        private List<object> GetGenericList()
        {
            List<object> res = new List<object>();
            for (int i = 0; i < this.Count; i++)
                res.Add(this[i]);
            return res;
        }

        /// <summary>
        /// Linear scan that stops at the first match, because the resIndex == -1 test ends the
        /// loop. With duplicate IDs the lowest index is returned, and an empty list or no match
        /// gives -1.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int resIndex = -1;
            for (int i = 0; i < this.Count && resIndex == -1; i++)
                if (this[i].ID == ID)
                    resIndex = i;
            return resIndex;
        }

        /// <summary>
        /// A null item gives -1 before its ID is read.
        /// </summary>
        public int IndexOf(AcessosAcompanhados item)
        {
            if (item == null)
                return -1;

            return IndexOfID(item.ID);
        }
        #endregion

        /// <summary>
        /// A null user leaves the list unchanged and runs no select.
        /// </summary>
        public void SelectByUtilizadorAcompanhado(Utilizador ut)
        {
            if (ut == null) return;
            base.SelectRowByAcompanhado(ut.UtilizadorID);
        }

        public void SelectByUtilizadorAcompanhante(Utilizador ut)
        {
            if (ut == null) return;
            base.SelectRowByAcompanhante(ut.UtilizadorID);
        }

        /// <summary>
        /// Walks backward so that RemoveAt does not shift indexes still to be visited. A row stays
        /// only if its accompanying user's ID is in utl, so an empty utl empties this list.
        /// </summary>
        public void ClearAcompanhanteNotSelected(UtilizadorList utl)
        {
            for (int i = this.Count - 1; i >= 0;i-- )
            {
                if (utl.IndexOfID(this[i].refUtilizadorAcompanhante) == -1)
                    this.RemoveAt(i);
            }
        }

        public void ClearAcompanhadoNotSelected(UtilizadorList utl)
        {
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (utl.IndexOfID(this[i].refUtilizadorAcompanhado) == -1)
                    this.RemoveAt(i);
            }
        }

        /// <summary>
        /// Reads only the first row and gives an empty string when there are no rows.
        /// </summary>
        public string GetNomeAdulto()
        {
            if (this.Count == 0) return "";
            return this[0].UtilizadorAcompanhanteNome;
        }
        public string GetNomeAluno()
        {
            if (this.Count == 0) return "";
            return this[0].UtilizadorAcompanhadoNome;
        }

        /// <summary>
        /// With no rows the filter flag defaults to true; otherwise it is the first row's
        /// FiltroAcompanhante.
        /// </summary>
        public bool GetFiltro()
        {
            if (this.Count == 0) return true;
            return this[0].FiltroAcompanhante;
        }

        protected override AcessosAcompanhados CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new AcessosAcompanhados(database);
        }

        public void RemoveNotSelected()
        {
            for (int i = this.Count - 1; i >= 0; i--)
                if (!this[i].Seleccionado)
                    this.RemoveAt(i);
        }

        /// <summary>
        /// Loads every row, then keeps the first row seen for each refUtilizadorAcompanhante. For
        /// example, rows with companions 5, 7, 5 give two rows: the first 5 and the 7. Find rescans
        /// res for every row.
        /// </summary>
        public static AcessosAcompanhadosList GetAcompanhantes()
        {
            AcessosAcompanhadosList all = new AcessosAcompanhadosList(MioApplication.Database);
            all.SelectAll();
            AcessosAcompanhadosList res = new AcessosAcompanhadosList(MioApplication.Database);
            foreach (var item in all)
            {
                if (res.Find(p => p.refUtilizadorAcompanhante == item.refUtilizadorAcompanhante) == null)
                    res.Add(item);
            }
            return res;
        }

        /// <summary>
        /// Gives null when the list is empty, when the first row has no accompanying user, or when
        /// that user has no image.
        /// </summary>
        public System.Drawing.Image GetImagemAdulto()
        {
            if (this.Count == 0) return null;
            if (this[0].UtilizadorAcompanhante != null && this[0].UtilizadorAcompanhante.Imagem != null)
            {
                return this[0].UtilizadorAcompanhante.Imagem.Image;
            }
            return null;
        }

        public System.Drawing.Image GetImagemAluno()
        {
            if (this.Count == 0) return null;
            if (this[0].UtilizadorAcompanhado != null && this[0].UtilizadorAcompanhado.Imagem != null)
            {
                return this[0].UtilizadorAcompanhado.Imagem.Image;
            }
            return null;
        }

        /// <summary>
        /// Students are looked up as the accompanied side and every other type as the accompanying
        /// side. IsTipo is called on p directly, so callers pass a non-null user.
        /// </summary>
        public static AcessosAcompanhadosList GetByUser(Utilizador p)
        {
            AcessosAcompanhadosList res = new AcessosAcompanhadosList(MioApplication.Database);
            if (p.IsTipo(UtilizadorTipos.aluno))
                res.SelectByUtilizadorAcompanhado(p);
            else
                res.SelectByUtilizadorAcompanhante(p);
            return res;
        }
    }
}
