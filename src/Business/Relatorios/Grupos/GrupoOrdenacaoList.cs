/*
 * Typed list of GrupoOrdenacao rows that can be filled by group or by report and searched by ID.
 * Its select helpers forward to the SelectRowByGrupo and SelectRowByRelatorio queries.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Business.Relatorios.Businesses;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Relatorios.Grupos
 {
	public class GrupoOrdenacaoList : QuabeLor.Data.Sige3.rptGrupoOrdenacaoList<GrupoOrdenacao>, IGrupoOrdenacaoList
	{
        [NonSerialized]
        private GrupoOrdenacaoListBusiness _business;
        public GrupoOrdenacaoList(Sige3Database db)
            : base(db)
        {
        }
        protected override GrupoOrdenacao CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new GrupoOrdenacao(database);
        }

		public List<object> AsGeneric
		{
			get { return GetAsGeneric(); }
		}
  		/// <summary>
  		/// Returns a new List&lt;object&gt; on each AsGeneric read. Later changes to this list do
  		/// not appear in it.
  		/// </summary>
  		private List<object> GetAsGeneric()
		{
			List<object> ret = new List<object>();
			for (int i = 0; i < Count; i++)
				ret.Add(this[i]);
			return ret;
		}
   

		public GrupoOrdenacaoList Clone()
		{
			return (GrupoOrdenacaoList)MemberwiseClone();
		}

		public bool Contains(GrupoOrdenacao item)
		{
			return IndexOf(item) != -1;
		}
        /// <summary>
        /// Linear scan that stops at the first matching ID. It returns -1 when the ID is absent.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int iret = -1;
            int i = 0;
            while (i < this.Count && iret == -1)
            {
                if (this[i].ID == ID)
                    iret = i;
                i++;
            }
            return iret;
        }
		public int IndexOf(GrupoOrdenacao item)
		{
			if (item == null)
				return -1;
			else
				return IndexOfID(item.ID);
		}
		public void SelectByGrupo(IGrupo g)
		{
			// A null group returns without selecting and leaves the list as it was, and
			// SelectByRelatorio does the same for a null report. SelectByGrupoID always runs the
			// query, even for ID 0.
			if (g == null)
				return;
			SelectRowByGrupo(g.ID);
		}
		public void SelectByGrupoID(long id)
		{
			SelectRowByGrupo(id);
		}
		public void SelectByRelatorio(QuabeLor.Business.Relatorios.IRelatorio r)
		{
			if (r == null)
				return;
			SelectRowByRelatorio(r.ID);
		}

		public GrupoOrdenacaoListBusinessBase GetBusiness()
		{
			if (_business == null)
				_business = new GrupoOrdenacaoListBusiness(this);
			return _business;
		}			
	}
}
