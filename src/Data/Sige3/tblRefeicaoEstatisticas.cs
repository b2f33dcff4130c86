namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of the meal statistics view.
	/// </summary>
	[Serializable]
	public abstract class tblRefeicaoEstatisticas : DBEBase<Sige3Database>
	{
		public tblRefeicaoEstatisticas(Sige3Database Database) : base(Database)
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
