/*
 * Typed list of Fonte rows with ID-based lookups and an untyped copy for callers that need plain
 * objects.
 */
using System;
using System.Collections.Generic;

using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using QuabeLor.Types;
using QuabeLor.Business.Relatorios.Enums;

using QuabeLor.Business.Relatorios.Businesses;


namespace QuabeLor.Business.Relatorios.Fontes
 {
	public class FonteList : QuabeLor.Data.Sige3.rptFontList<Fonte>, IFonteList
	{
        [NonSerialized]
        private FonteListBusiness _business;
        
		public FonteList(QuabeLor.Data.Sige3.Sige3Database db)
			: base(db)
		{}
		protected override Fonte CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
		{
			return new Fonte(database);
		}
 		public List<object> AsGeneric
		{
			get { return GetAsGeneric(); }
		}
  		/// <summary>
  		/// Each AsGeneric read builds a fresh List&lt;object&gt; in the current order.
  		/// </summary>
  		private List<object> GetAsGeneric()
		{
			List<object> ret = new List<object>();
			for (int i = 0; i < Count; i++)
				ret.Add(this[i]);
			return ret;
		}
 		public FonteList Clone()
		{
			return (FonteList)MemberwiseClone();
		}
		public bool Contains(Fonte item)
		{
			return IndexOf(item) != -1;
		}
        /// <summary>
        /// Returns the index of the first font with this ID, or -1. The loop ends as soon as a
        /// match is found.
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
        /// <summary>
        /// Accepts any IFonte, so an object of another IFonte type matches a list entry with the
        /// same ID. Null gives -1.
        /// </summary>
        public int IndexOf(IFonte item)
        {
            if (item == null)
                return -1;
            else
                return IndexOfID(item.ID);
        }

        public FonteListBusinessBase GetBusiness()
        {
            if (_business == null)
                _business = new FonteListBusiness(this);
            return _business;
        }			
	}
}
