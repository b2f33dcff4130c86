namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of the scheduled menu information view.
	/// </summary>
	[Serializable]
	public abstract class tblMenuAgendaInfo : DBEBase<Sige3Database>
	{
		public tblMenuAgendaInfo(Sige3Database Database) : base(Database)
		{
		}

		/// <summary>
		/// Ordinals follow the column order .
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
		}

		protected override void FillTypes(List<Type> tipos)
		{
		}
	}
}
