/*
 * Loads BioTerminal rows either by access point or by local. Each selector passes its single ID to
 * a named stored procedure through LoadFromSP.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of BioTerminal rows.
	/// </summary>
	[Serializable]
	public abstract class BioTerminalList<T> : DBEntityListBase<T, Sige3Database> where T : BioTerminal
	{
		public BioTerminalList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectRowByAcessoPonto(long acessoPontoID)
		{
			LoadFromSP("BioTerminal_clist_SelectRowByAcessoPonto", acessoPontoID);
		}

		public void SelectRowByLocal(long localID)
		{
			LoadFromSP("BioTerminal_clist_SelectRowByLocal", localID);
		}
	}
}
