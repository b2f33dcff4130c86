/*
 * Typed list of Escola records that finds items by EscolaID rather than by reference, so Contains
 * and IndexOf treat two instances with the same ID as the same school.
 */
namespace QuabeLor.Business.Config
{
	public class EscolaList : QuabeLor.Data.Sige3.corEscolaList<Escola>
	{
		public EscolaList(QuabeLor.Data.Sige3.Sige3Database db)
		:base(db)
		{
		}
		
		protected override Escola CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
		{
			return new Escola(database);
		}
		
		public EscolaList Clone()
		{
			return (EscolaList) this.MemberwiseClone();
		}
		
		public bool Contains(Escola item)
		{
			return IndexOf(item) != -1;
		}
		
		public static EscolaList SelectAll(QuabeLor.Data.Sige3.Sige3Database db)
		{
			EscolaList list = new EscolaList(db);
			list.SelectAll();
			return list;
		}
		
		/// <summary>
		/// Scans in order and stops at the first match, returning -1 when no item has that ID.
		/// </summary>
		public int IndexOfID(long ID)
		{
			int res = -1;
			for (int i = 0; i < this.Count && res == -1 ; i++)
				if (this[i].EscolaID == ID) res = i;
			return res;
		}

		public int IndexOf(Escola item)
		{
			if (item == null) return -1;
			return IndexOfID(item.EscolaID);
		}
	}
}
