/*
 * Typed list of BioTerminalFinger rows; SelectByUtilizadorTerminal fills it from a stored
 * procedure, passing the user ID first and the terminal ID second.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of BioTerminalFinger rows.
	/// </summary>
	[Serializable]
	public abstract class BioTerminalFingerList<T> : DBEntityListBase<T, Sige3Database> where T : BioTerminalFinger
	{
		public BioTerminalFingerList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectByUtilizadorTerminal(long utilizadorID, long terminalID)
		{
			LoadFromSP("BioTerminalFinger_clist_SelectByUtilizadorTerminal", utilizadorID, terminalID);
		}
	}
}
