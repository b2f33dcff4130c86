/*
 * Loads BioTerminalTransfer rows through named stored procedures. Each selector forwards its
 * arguments, in the order given, to LoadFromSP.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of BioTerminalTransfer rows.
	/// </summary>
	[Serializable]
	public abstract class BioTerminalTransferList<T> : DBEntityListBase<T, Sige3Database> where T : BioTerminalTransfer
	{
		public BioTerminalTransferList(Sige3Database Database) : base(Database)
		{
		}

		/// <summary>
		/// Sends terminalID and then n; the procedure receives them positionally.
		/// </summary>
		public void SelectAllRowByTerminal(long terminalID, int n)
		{
			LoadFromSP("BioTerminalTransfer_clist_SelectAllRowByTerminal", terminalID, n);
		}

		public void SelectRowByNotTerminalTipo(long terminalID, int tipo)
		{
			LoadFromSP("BioTerminalTransfer_clist_SelectRowByNotTerminalTipo", terminalID, tipo);
		}

		/// <summary>
		/// Passes the DateTime as given, without the GetValidDateTime step that row saves use.
		/// </summary>
		public void SelectRowByTerminalData(long terminalID, DateTime data)
		{
			LoadFromSP("BioTerminalTransfer_clist_SelectRowByTerminalData", terminalID, data);
		}

		/// <summary>
		/// Three IDs, in the order local, point, terminal, must match the procedure's parameter
		/// order.
		/// </summary>
		public void SelectUtilizadorByTerminal(long localID, long pontoID, long terminalID)
		{
			LoadFromSP("BioTerminalTransfer_clist_SelectUtilizadorByTerminal", localID, pontoID, terminalID);
		}
	}
}
