namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of the terminal dashboard: access records by mode (Modo) and validity (TipoAcesso).
	/// </summary>
	[Serializable]
	public abstract class BioDashBoardAcessos : DBEBase<Sige3Database>
	{
		private int _Modo = 0;

		private int _TipoAcesso = 0;

		public BioDashBoardAcessos(Sige3Database Database) : base(Database)
		{
		}

		public virtual int Modo
		{
			get {return _Modo;}
			set {_Modo = value;}
		}

		public virtual int TipoAcesso
		{
			get {return _TipoAcesso;}
			set {_TipoAcesso = value;}
		}

		/// <summary>
		/// Ordinals follow the column order Modo, TipoAcesso.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_Modo = dr.GetInt32(0);
			_TipoAcesso = dr.GetInt32(1);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Modo");
			propriedades.Add("TipoAcesso");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int32));
		}
	}
}
