using System;


namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Abstract list of trip types.
	/// </summary>
	[Serializable()]
	public abstract class tblBusTipoVoltaList<T> : DBEntityListBase<T, Sige3Database> where T : tblBusTipoVolta
	{
		#region Constructors
		
		public tblBusTipoVoltaList(Sige3Database Database):base(Database)
		{
		}
	
		#endregion
		#region ManualCodeEnd
		#endregion
		#region Methods
		
		public void SelectRowAll1()
		{
			this.LoadFromSP("tblBusTipoVolta_clist_SelectRowAll1");
		}
		#endregion
	}
}
