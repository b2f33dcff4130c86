/*
 * Collection of SEPA direct-debit client rows with lookup by ID, built on a base list. CreateItem
 * tells the base which entity to build for each loaded row. The static SelectAll creates a list on
 * a given database and fills it in one call.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.DebitosDirectos.Data
{
	public class DebitosDirectosSEPAClienteList : QuabeLor.Data.Sige3.tblDebitosDirectosSEPAClienteList<DebitosDirectosSEPACliente>
	{
		public DebitosDirectosSEPAClienteList(Sige3Database db) : base(db) { }

		public List<object> AsGeneric {
			get { return GetAsGeneric(); }
		}
	
		List<object> GetAsGeneric() {
			List<object> lstbase = new List<object>();
			for (int i = 0; i < this.Count; i++) lstbase.Add(this[i]);
			return lstbase;
		}

		protected override DebitosDirectosSEPACliente CreateItem(Sige3Database database)
		{
			return new DebitosDirectosSEPACliente(database);
		}

		new public DebitosDirectosSEPAClienteList Clone()
		{
			return (DebitosDirectosSEPAClienteList)this.MemberwiseClone();
		}

		public bool Contains(DebitosDirectosSEPACliente item)
		{
			return (this.IndexOf(item) != -1);
		}

		new public void SelectAll()
		{
			base.SelectAll();
		}

		/// <summary>
		/// Returns the first index whose ID matches, or -1 if none does. The loop ends as soon as a
		/// match is found.
		/// </summary>
		public int IndexOfID(long ID)
		{
			int i = -1;
			for (int j = 0; j < this.Count && i == -1; j++)
			{
				if (this[j].ID == ID) i = j;
			}
			return i;
		}

		/// <summary>
		/// Matches by ID rather than by reference, so a separately loaded copy of the same row is
		/// found. Null gives -1.
		/// </summary>
		public int IndexOf(DebitosDirectosSEPACliente item)
		{
			if (item == null) return -1;
			return IndexOfID(item.ID);
		}

		public static DebitosDirectosSEPAClienteList SelectAll(Sige3Database db)
		{
			DebitosDirectosSEPAClienteList list = new DebitosDirectosSEPAClienteList(db);

			list.SelectAll();
			return list;
		}
	}
}
