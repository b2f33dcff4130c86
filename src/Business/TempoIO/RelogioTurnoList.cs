/*
 * Holds a typed list of shifts that the base class loads from the database. It adds search by ID,
 * a factory for all rows and an object view of its items.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.DirectoryServices;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums2;
using QuabeLor.Types;
using QuabeLor.Business;
using QuabeLor.Applications;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Grupos;
using System.Data.SqlTypes;
using System.Windows.Forms;

namespace QuabeLor.Business.TempoIO
{
	public class RelogioTurnoList : tblRelogioTurnoList<RelogioTurno>
	{
		public RelogioTurnoList(Sige3Database db) : base(db)
		{ }

		protected override RelogioTurno CreateItem(Sige3Database database)
		{
			// Supplies the item type, so loaded rows are RelogioTurno instances with the typed
			// Tipo.
			return new RelogioTurno(database);
		}
		//*********************** AsGeneric **********************
		public List<object> AsGeneric
		{
			get { return GetAsGeneric(); }
		}
		//*********************** GetAsGeneric **********************
		private List<object> GetAsGeneric()
		{
			List<object> l = new List<object>();
			for (int i = 0; i < this.Count; i++)
				l.Add(this[i]);
			return l;
		} // private List<object> GetAsGeneric()
		// ******************************** Clone *********************************
		public RelogioTurnoList Clone()
		{
			// A shallow copy: the clone refers to the same field values and item objects as this
			// list.
			return (RelogioTurnoList)base.MemberwiseClone();
		} // public RelogioTurnoList Clone()
		// ******************************** Contains *********************************
		public bool Contains(RelogioTurno item)
		{
			return IndexOf(item) != -1;
		} // public bool Contains(RelogioTurno item)
		// ******************************** IndexOf *********************************
		public int IndexOfID(long ID)
		{
			int ret = -1;
			// Stops at the first item with a matching ID and gives -1 when there is none.
			for (int i = 0; i < Count && ret == -1; i++)
				if (this[i].ID == ID)
					ret = i;
			return ret;
		} // public int IndexOfID(long ID)
		// ******************************** IndexOf *********************************
		public int IndexOf(RelogioTurno item)
		{
			// A null item gives -1 instead of throwing.
			if (item == null)
				return -1;
			return IndexOfID(item.ID);
		} // public int IndexOf(RelogioTurno item)
		// ******************************** SelectAll *********************************
		public static RelogioTurnoList SelectAll(Sige3Database dB)
		{
			// Returns a new list bound to the given database, filled by the base class's
			// SelectAll.
			RelogioTurnoList ret = new RelogioTurnoList(dB);
			ret.SelectAll();
			return ret;
		} // public static RelogioTurnoList SelectAll(Sige3Database dB)
	} //  RelogioTurnoList
} // namespace QuabeLor.Business.TempoIO
