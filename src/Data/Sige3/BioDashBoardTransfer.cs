namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of the terminal dashboard: total wait (Tempo) over rows transfers, by direction (Tipo).
	/// </summary>
	[Serializable]
	public abstract class BioDashBoardTransfer : DBEBase<Sige3Database>
	{
		private int _rows = 0;

		private double _Tempo = 0;

		private int _Tipo = 0;

		public BioDashBoardTransfer(Sige3Database Database) : base(Database)
		{
		}

		public virtual int rows
		{
			get {return _rows;}
			set {_rows = value;}
		}

		public virtual double Tempo
		{
			get {return _Tempo;}
			set {_Tempo = value;}
		}

		public virtual int Tipo
		{
			get {return _Tipo;}
			set {_Tipo = value;}
		}

		/// <summary>
		/// Ordinals follow the column order rows, Tempo, Tipo.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_rows = dr.GetInt32(0);
			_Tempo = dr.GetDouble(1);
			_Tipo = dr.GetInt32(2);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("rows");
			propriedades.Add("Tempo");
			propriedades.Add("Tipo");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(double));
			tipos.Add(typeof(Int32));
		}
	}
}
