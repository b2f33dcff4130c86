/*
 * Typed list of BioTerminalTransferAux rows with only a constructor; any loading comes from
 * DBEntityListBase.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of BioTerminalTransferAux rows.
	/// </summary>
	[Serializable]
	public abstract class BioTerminalTransferAuxList<T> : DBEntityListBase<T, Sige3Database> where T : BioTerminalTransferAux
	{
		public BioTerminalTransferAuxList(Sige3Database Database) : base(Database)
		{
		}
	}
}
