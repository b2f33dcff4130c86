using System.Collections.Generic;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Config.RedeSIGE.RedesCan
{
	public class RedeCanCardList : corRedeCanCardList<RedeCanCard>
	{
		public RedeCanCardList(Sige3Database db) : base(db)		// Necessário porque o classe db não tem construtor parameterless
		{
		}

		protected override RedeCanCard CreateItem(Sige3Database database)
		{
			return new RedeCanCard(database);
		} 

		/// <summary>
		/// Copies the cards into an untyped list. Adding to or removing from the copy leaves this
		/// list unchanged.
		/// </summary>
		public List<object> AsGeneric
		{
			get { return GetAsGeneric(); }
		}
		
		private List<object> GetAsGeneric()
		{
			List<object> genList = new List<object>();
			for (int i = 0; i < Count; i++)
				genList.Add(this[i]);
			
			return genList;
		}
		
		/// <summary>
		/// A new list holding the same cards: adding to or removing from the copy leaves this list
		/// unchanged.
		/// </summary>
		public RedeCanCardList Clone()
		{
			RedeCanCardList clone = new RedeCanCardList(Database);
			clone.AddRange(this);
			return clone;
		}
		
		public bool Contains(RedeCanCard item)
		{
			return IndexOf(item) != -1;
		}

		/// <summary>
		/// The list is cleared first, so a null network leaves it empty instead of holding earlier
		/// rows.
		/// </summary>
		public void SelectByRedeCan(RedeCan can)
		{
			this.Clear();
			if (can == null) return;
			SelectRowByRedeCan(can.ID);
		}
		
		/// <summary>
		/// This is a linear search that returns the first index with the ID, or -1.
		/// </summary>
		public int IndexOfID(long ID) //NOT SIGE2
		{
			int ret = -1;
			for (int i = 0; i < Count && ret == -1; i++) if (this[i].ID == ID) ret = i;
			return ret;
		}

		/// <summary>
		/// Items are matched by ID, not reference, so another instance of the same card is found.
		/// </summary>
		public int IndexOf(RedeCanCard item) //NOT SIGE2
		{
			if (item == null) return -1;
			return IndexOfID(item.ID);
		}

		public static RedeCanCardList SelectAll(Sige3Database db)
		{
			RedeCanCardList list = new RedeCanCardList(db);
			list.SelectAll();
			return list;
		}

		public static RedeCanCardList SelectByRedeCan(Sige3Database db, RedeCan redeCan)
		{
			RedeCanCardList list = new RedeCanCardList(db);
			list.SelectByRedeCan(redeCan);
			return list;
		}
	}
}
