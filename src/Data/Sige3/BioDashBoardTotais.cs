namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of the terminal dashboard: terminal totals (Online 0 off, 1 on, 2 all).
	/// </summary>
	[Serializable]
	public abstract class BioDashBoardTotais : DBEBase<Sige3Database>
	{
		private int _Online = 0;

		public BioDashBoardTotais(Sige3Database Database) : base(Database)
		{
		}

		public virtual int Online
		{
			get {return _Online;}
			set {_Online = value;}
		}

		/// <summary>
		/// Ordinals follow the column order Online.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_Online = dr.GetInt32(0);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Online");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
		}
	}
}
