/*
 * Abstract list of tblBusVolta entities; each loader passes a fixed query name and its arguments
 * to the inherited LoadFromSP. There are two families, SelectBy methods and clist_SelectRow
 * methods, and each takes the key its name shows.
 */
using System;


namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public abstract class tblBusVoltaList<T> : DBEntityListBase<T, Sige3Database> where T : tblBusVolta
	{
		#region Constructors
		
		public tblBusVoltaList(Sige3Database Database):base(Database)
		{
		}
	
		#endregion
		#region ManualCodeEnd
		#endregion
		#region Methods
		
		public void SelectByrefBusAutocarro(Int64 refBusAutocarro)
		{
			this.LoadFromSP("tblBusVolta_SelectByrefBusAutocarro", refBusAutocarro);
		}
		
		
		public void SelectByrefBusPrecurso(Int64 refBusPrecurso)
		{
			this.LoadFromSP("tblBusVolta_SelectByrefBusPrecurso", refBusPrecurso);
		}
		
		
		public void SelectRowAll1()
		{
			this.LoadFromSP("tblBusVolta_clist_SelectRowAll1");
		}
		
		
		/// <summary>
		/// The DateTime data travels after the RefBusAutocarro key, so the argument order must
		/// match what that query expects.
		/// </summary>
		public void SelectRowByRefBusAutocarro(Int64 RefBusAutocarro, DateTime data)
		{
			this.LoadFromSP("tblBusVolta_clist_SelectRowByRefBusAutocarro", RefBusAutocarro, data);
		}
		
		
		public void SelectRowByRefBusPrecurso(Int64 RefBusPrecurso)
		{
			this.LoadFromSP("tblBusVolta_clist_SelectRowByRefBusPrecurso", RefBusPrecurso);
		}
		
		
		public void SelectRowByRefBusTipoVolta(Int64 RefBusTipoVolta)
		{
			this.LoadFromSP("tblBusVolta_clist_SelectRowByRefBusTipoVolta", RefBusTipoVolta);
		}
		#endregion
	}
}
