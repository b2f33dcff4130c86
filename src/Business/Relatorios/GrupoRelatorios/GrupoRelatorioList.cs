/*
 * Typed list of GrupoRelatorio rows. Contains and IndexOf compare by ID through a linear IndexOfID
 * scan.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Business.Relatorios.Businesses;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Relatorios.GrupoRelatorios
 {
	public class GrupoRelatorioList : QuabeLor.Data.Sige3.rptGrupoRelatorioList<GrupoRelatorio>, IGrupoRelatorioList
	{
        [NonSerialized]
        private GrupoRelatorioListBusiness _business;
        public GrupoRelatorioList(QuabeLor.Data.Sige3.Sige3Database db)
			: base(db)
		{}
		/// <summary>
		/// Factory override so the base list creates GrupoRelatorio items.
		/// </summary>
		protected override GrupoRelatorio CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
		{
			return new GrupoRelatorio(database);
		}
  
		public List<object> AsGeneric
		{
			get { return GetAsGeneric(); }
		}
  		/// <summary>
  		/// A new untyped copy is built on each AsGeneric read, so repeated reads allocate again.
  		/// The copy does not track later changes.
  		/// </summary>
  		private List<object> GetAsGeneric()
		{
			List<object> ret = new List<object>();
			for (int i = 0; i < Count; i++)
				ret.Add(this[i]);
			return ret;
		}
 		public GrupoRelatorioList Clone()
		{
			return (GrupoRelatorioList)MemberwiseClone();
		}
		public bool Contains(GrupoRelatorio item)
		{
			return IndexOf(item) != -1;
		}
        /// <summary>
        /// Returns the first matching index, or -1 when nothing matches, including on an empty
        /// list.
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
        public int IndexOf(GrupoRelatorio item)
        {
            // Null is never found. Otherwise the lookup uses only the ID, so a different instance
            // of the same row is found.
            if (item == null)
                return -1;
            else
                return IndexOfID(item.ID);
        }

        public GrupoRelatorioListBusinessBase GetBusiness()
        {
            if (_business == null)
                _business = new GrupoRelatorioListBusiness(this);
            return _business;
        }			
	}
}
