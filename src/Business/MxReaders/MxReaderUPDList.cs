/*
 * Holds a collection of MxReaderUPD rows with by-ID lookup, a shallow clone and an untyped copy
 * for binding; SelectAll loads every row into a new list.
 */
using QuabeLor.Data.Sige3;
using System;
using System.Collections.Generic;

namespace QuabeLor.Business.MxReaders
{
	public class MxReaderUPDList : tblMxReaderUPDList<MxReaderUPD>
	{
		public MxReaderUPDList(Sige3Database db)
			: base(db)
		{
		}
		public List<Object> AsGeneric
		{
			get
			{
				return GetAsGeneric();
			}
		}

		/// <summary>
		/// Builds a new List&lt;Object&gt; on each access, so edits to it leave this list
		/// unchanged.
		/// </summary>
		private List<Object> GetAsGeneric()
		{
			List<Object> ret = new List<Object>();

			for (int i = 0; i < this.Count; i++)
				ret.Add(this[i]);

			return ret;
		}

		public MxReaderUPDList Clone()
		{
			return (MxReaderUPDList)MemberwiseClone();
		}

		public bool Contains(MxReaderUPD item)
		{
			return IndexOf(item) != -1;
		}

		/// <summary>
		/// Linear scan that returns the first index with that ID, or -1; Contains and IndexOf use
		/// it, so they match by ID.
		/// </summary>
		public int IndexOfID(long ID)
		{
			int ret = -1;

			for (int i = 0; i < Count && ret == -1; i++)
				if (this[i].ID == ID) ret = i;

			return ret;
		}

		public int IndexOf(MxReaderUPD item)
		{
			if (item == null) return -1;
			return IndexOfID(item.ID);
		}

		//lista com todos os registos
        public static MxReaderUPDList SelectAll(Sige3Database db)
        {
            MxReaderUPDList list = new MxReaderUPDList(db);
            list.SelectAll();
            return list;
        }

        protected override MxReaderUPD CreateItem(Sige3Database database)
        {
            return new MxReaderUPD(database);
        }
	}
}
