namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of BioGrupoAcesso rows.
	/// </summary>
	[Serializable]
	public abstract class BioGrupoAcessoList<T> : DBEntityListBase<T, Sige3Database> where T : BioGrupoAcesso
	{
		public BioGrupoAcessoList(Sige3Database Database) : base(Database)
		{
		}
	}
}
