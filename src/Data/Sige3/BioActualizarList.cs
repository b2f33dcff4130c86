/*
 * Loads BioActualizar rows for one terminal: SelectRowByTerminal clears the list and fills it from
 * a fixed procedure name, not one built from TableName.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of BioActualizar rows.
	/// </summary>
	[Serializable]
	public abstract class BioActualizarList<T> : DBEntityListBase<T, Sige3Database> where T : BioActualizar
	{
		public BioActualizarList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectRowByTerminal(long terminalID)
		{
			LoadFromSP("BioActualizar_clist_SelectRowByTerminal", terminalID);
		}
	}
}
