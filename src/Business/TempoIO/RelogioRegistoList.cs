/*
 * Holds a typed list of clock punches that the base class loads from the database. It adds search
 * by ID and factories for all rows, for rows changed since a time, and for the punches near a
 * record. GetNextTo, GetAntes and GetDepois serve RelogioRegisto.SetValidacaoOFF, which uses them
 * to find the punch just before and just after the one it is checking.
 */
using System;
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
using QuabeLor.Strings;
using QuabeLor.Business.ControloAcessos;

namespace QuabeLor.Business.TempoIO
{
	public class RelogioRegistoList : tblRelogioRegistoList<RelogioRegisto>
	{
		public RelogioRegistoList(Sige3Database db) : base(db)
		{ }

		protected override RelogioRegisto CreateItem(Sige3Database database)
		{
			// Supplies the item type, so loaded rows are RelogioRegisto instances with their typed
			// properties and validation logic.
			return new RelogioRegisto(database);
		}
		//*********************** AsGeneric **********************
		public List<object> AsGeneric
		{
			get { return GetAsGeneric(); }
		}
		//*********************** GetAsGeneric **********************
		private List<object> GetAsGeneric()
		{
			// Builds a new List<object> on every read, independent of this list.
			List<object> l = new List<object>();
			for (int i = 0; i < this.Count; i++)
				l.Add(this[i]);
			return l;
		} // private List<object> GetAsGeneric()
		// ******************************** Clone *********************************
		public RelogioRegistoList Clone()
		{
			// A shallow copy: the clone refers to the same field values and item objects as this
			// list.
			return (RelogioRegistoList)base.MemberwiseClone();
		} // public RelogioRegistoList Clone()
		// ******************************** Contains *********************************
		public bool Contains(RelogioRegisto item)
		{
			return IndexOf(item) != -1;
		} // public bool Contains(RelogioRegisto item)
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
		public int IndexOf(RelogioRegisto item)
		{
			// A null item gives -1 instead of throwing.
			if (item == null)
				return -1;
			return IndexOfID(item.ID);
		} // public int IndexOf(RelogioRegisto item)
		// ******************************** SelectAll *********************************
		public static RelogioRegistoList SelectAll(Sige3Database dB)
		{
			RelogioRegistoList ret = new RelogioRegistoList(dB);
			ret.SelectAll();
			return ret;
		} // public static RelogioRegistoList SelectAll(Sige3Database dB)

		public static RelogioRegistoList GetByLastUpdate(DateTime last, DateTime startDate)
        {
            // The filtering by last update and start date happens in the base class's
            // SelectRowByLastUpdate; the returned list may be empty.
            RelogioRegistoList ret = new RelogioRegistoList(Sige3AppBase.Database);
            ret.SelectRowByLastUpdate(last, startDate);
            return ret;
		}

		internal static RelogioRegistoList GetNextTo(long id, long userid, bool evento)
		{
			// The row selection is done by the base class's SelectRowNextTo; SetValidacaoOFF then
			// searches this list for the neighbours before and after.
			RelogioRegistoList ret = new RelogioRegistoList(Sige3AppBase.Database);
			ret.SelectRowNextTo(id, userid, evento);
			return ret;
		}

		internal RelogioRegisto GetAntes(DateTime dateTime)
		{
			// Returns the first item in the list's order whose Data is strictly earlier, or null
			// when there is none. Which earlier punch this is depends on how the list is ordered.
			return this.Find(
				p => p.Data < dateTime
				);
		}

		internal RelogioRegisto GetDepois(DateTime dateTime)
		{
			// Returns the first item in the list's order whose Data is strictly later, or null
			// when there is none; the list's order decides which later punch is chosen.
			return this.Find(
				p => p.Data > dateTime
				);
		}
	} //  RelogioRegistoList
} // namespace QuabeLor.Business.TempoIO
