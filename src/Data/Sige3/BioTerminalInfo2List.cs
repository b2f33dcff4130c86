/*
 * Loads BioTerminalInfo2 rows for one terminal: SelectByrefTerminal hands a single terminal
 * reference to a named stored procedure through the base list's LoadFromSP.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of BioTerminalInfo2 rows.
	/// </summary>
	[Serializable]
	public abstract class BioTerminalInfo2List<T> : DBEntityListBase<T, Sige3Database> where T : BioTerminalInfo2
	{
		public BioTerminalInfo2List(Sige3Database Database) : base(Database)
		{
		}

		public void SelectByrefTerminal(long refTerminal)
		{
			LoadFromSP("BioTerminalInfo2_SelectByrefTerminal", refTerminal);
		}
	}
}
