/*
 * Loads the time bands of one profile by passing the profile key to a single stored procedure
 * through the base LoadFromSP.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblAcessoRegraTime rows.
	/// </summary>
	[Serializable]
	public abstract class tblAcessoRegraTimeList<T> : DBEntityListBase<T, Sige3Database> where T : tblAcessoRegraTime
	{
		public tblAcessoRegraTimeList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectRowByProfile(long profileID)
		{
			LoadFromSP("tblAcessoRegraTime_clist_SelectRowByProfile", profileID);
		}
	}
}
