/*
 * Typed list of SubRelatorio rows with lookup helpers that match items by ID rather than by
 * reference.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Business.Relatorios.Businesses;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Relatorios.FiltroSubReport
 {
	public class SubRelatorioList : QuabeLor.Data.Sige3.rptFiltroSubRelatorioList<SubRelatorio>, ISubRelatorioList
	{
        [NonSerialized]
        private SubRelatorioListBusiness _business;
        public SubRelatorioList(QuabeLor.Data.Sige3.Sige3Database db)
			: base(db)
		{}
		/// <summary>
		/// Item factory override, so rows loaded by the base list become SubRelatorio objects.
		/// </summary>
		protected override SubRelatorio CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
		{
			return new SubRelatorio(database);
		}
 		public List<object> AsGeneric
		{
			get { return GetAsGeneric(); }
		}
  		/// <summary>
  		/// Builds a new untyped copy on every AsGeneric read. Changes made to that copy do not
  		/// affect this list.
  		/// </summary>
  		private List<object> GetAsGeneric()
		{
			List<object> ret = new List<object>();
			for (int i = 0; i < Count; i++)
				ret.Add(this[i]);
			return ret;
		}
 		public SubRelatorioList Clone()
		{
			return (SubRelatorioList)MemberwiseClone();
		}
		public bool Contains(SubRelatorio item)
		{
			return IndexOf(item) != -1;
		}
		public void SelectByRefRelatorio(Int64 ID)
		{
			SelectByrefRelatorio(ID);
		}
		/// <summary>
		/// Linear scan that stops at the first item with a matching ID. It returns -1 when none
		/// matches, including on an empty list.
		/// </summary>
		public int IndexOfID(Int64 ID)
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
		public int IndexOf(SubRelatorio item)
		{
			// A null item gives -1, so Contains(null) is false. Two distinct objects with the same
			// ID count as the same item.
			if (item == null)
				return -1;
			else
				return IndexOfID(item.ID);
		}

		internal static SubRelatorioList GetByrefRelatorioID(QuabeLor.Data.Sige3.Sige3Database Database, long id)
		{
			SubRelatorioList ret = new SubRelatorioList(Database);
			ret.SelectByrefRelatorio(id);
			return ret;
		}


        public SubRelatorioListBusinessBase GetBusiness()
        {
            if (_business == null)
                _business = new SubRelatorioListBusiness(this);
            return _business;
        }			
	}
}
