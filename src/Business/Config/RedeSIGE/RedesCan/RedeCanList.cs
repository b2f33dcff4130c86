/*
 * Holds RedeCan records loaded from the database, with loading by posto and lookup by ID.
 */
using System.Collections.Generic;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Config.RedeSIGE.RedesCan
{
	public class RedeCanList : corRedeCanList<RedeCan>
	{
		public RedeCanList(Sige3Database db) : base(db)		// Necessário porque o classe db não tem construtor parameterless
		{
		}

		protected override RedeCan CreateItem(Sige3Database database)
		{
			return new RedeCan(database);
		} 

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
		/// MemberwiseClone copies the list object's fields as they are, so any collection the base
		/// holds by reference is shared with the clone. RedeCanCardList.Clone, by contrast, builds
		/// a new list.
		/// </summary>
		public RedeCanList Clone()
		{
			return (RedeCanList)MemberwiseClone();
		}
		
		public bool Contains(RedeCan item)
		{
			return IndexOf(item) != -1;
		}

		public void SelectByPosto(QuabeLor.Business.Config.RedeSIGE.Postos.Posto posto)
		{
			// Clearing first means a null posto leaves the list empty instead of keeping earlier
			// rows.
			this.Clear();
			if (posto == null) return;
			SelectRowByPosto(posto.ID);
		}
		
		public int IndexOfID(long ID) //NOT SIGE2
		{
			int ret = -1;
			// Linear scan that stops at the first match. For IDs 4, 7, 7, a search for 7 returns
			// 1.
			for (int i = 0; i < Count && ret == -1; i++) if (this[i].RedeCanID == ID) ret = i;
			return ret;
		}

		public int IndexOf(RedeCan item) //NOT SIGE2
		{
			if (item == null) return -1;
			return IndexOfID(item.RedeCanID);
		}

		public static RedeCanList SelectAll(Sige3Database db)
		{
			RedeCanList list = new RedeCanList(db);
			list.SelectAll();
			return list;
		}

		public static RedeCanList SelectByPosto(Sige3Database db, QuabeLor.Business.Config.RedeSIGE.Postos.Posto posto)
		{
			RedeCanList list = new RedeCanList(db);
			list.SelectByPosto(posto);
			return list;
		}
	}
}
