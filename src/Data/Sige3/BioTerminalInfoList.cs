/*
 * Fills a list of BioTerminalInfo rows, by user or by terminal, each selector naming its own
 * stored procedure and passing one ID. The class is built on DBViewBase rather than on the entity
 * list base.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of BioTerminalInfo rows.
	/// </summary>
	[Serializable]
	public abstract class BioTerminalInfoList<T> : DBViewBase<T, Sige3Database> where T : BioTerminalInfo
	{
		public BioTerminalInfoList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectRowByUser(long utilizadorID)
		{
			LoadFromSP("BioTerminalInfo_clist_SelectRowByUser", utilizadorID);
		}

		/// <summary>
		/// Takes the same user ID as SelectRowByUser, but calls a separate procedure, so which rows
		/// come back is up to that procedure.
		/// </summary>
		public void SelectRowByUserFiltered(long utilizadorID)
		{
			LoadFromSP("BioTerminalInfo_clist_SelectRowByUserFiltered", utilizadorID);
		}

		public void SelectRowByTerminal(long terminalID)
		{
			LoadFromSP("BioTerminalInfo_clist_SelectRowByTerminal", terminalID);
		}
	}
}
