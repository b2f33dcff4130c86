namespace QuabeLor.Data.Sige3
{
	// THIS IS AUTO-GENERATED CODE!!! PLEASE DON'T CHANGE THIS FILE!
	// IF YOU WANT TO MAKE MANUAL CHANGES, UPDATE THE FILE tblChuveiroList.cs
	// (It won't be overwritten)

	using System;
	using Newtonsoft.Json;


	/// <summary>
	/// List of tblChuveiro rows. Its only query filters by controller reference.
	/// </summary>
	[Serializable()]
	public abstract class tblChuveiroList<T> : DBEntityListBase<T, Sige3Database> where T : tblChuveiro
	{
		public tblChuveiroList(Sige3Database Database) : base(Database) { }



		public void SelectByrefChuveiroControlador(long refChuveiroControlador)
		{
			LoadFromSP("tblChuveiro_SelectByrefChuveiroControlador", new object[] {refChuveiroControlador});
		}
	}
}
