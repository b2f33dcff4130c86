/*
 * Loads time profiles by terminal key through two stored procedures, each called with LoadFromSP.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblAcessoRegraTimeProfile rows.
	/// </summary>
	[Serializable]
	public abstract class tblAcessoRegraTimeProfileList<T> : DBEntityListBase<T, Sige3Database> where T : tblAcessoRegraTimeProfile
	{
		public tblAcessoRegraTimeProfileList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectRowByTerminal(long terminalID)
		{
			LoadFromSP("tblAcessoRegraTimeProfile_clist_SelectRowByTerminal", terminalID);
		}

		/// <summary>
		/// Sends the terminal key, then data, then dataLimite in that positional order, passing the
		/// dates to the procedure untouched.
		/// </summary>
		public void SelectRowByTerminalUpdates(long terminalID, DateTime data, DateTime dataLimite)
		{
			LoadFromSP("tblAcessoRegraTimeProfile_clist_SelectRowByTerminalUpdates", terminalID, data, dataLimite);
		}
	}
}
