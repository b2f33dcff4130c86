namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblMenuAgendaInfo rows.
	/// </summary>
	[Serializable]
	public abstract class tblMenuAgendaInfoList<T> : DBViewBase<T, Sige3Database> where T : tblMenuAgendaInfo
	{
		public tblMenuAgendaInfoList(Sige3Database Database) : base(Database)
		{
		}
	}
}
