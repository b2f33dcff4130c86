namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of BioCodigoTna rows.
	/// </summary>
	[Serializable]
	public abstract class BioCodigoTnaList<T> : DBEntityListBase<T, Sige3Database> where T : BioCodigoTna
	{
		public BioCodigoTnaList(Sige3Database Database) : base(Database)
		{
		}
	}
}
