namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of the per-user view of terminals: the terminal (ID), the end of the user's validity there (df) and the access mask.
	/// </summary>
	[Serializable]
	public abstract class BioTerminalInfo : DBEBase<Sige3Database>
	{
		private DateTime _df = new DateTime(1800, 1, 1);

		private long _ID = 0;

		private long _mascara = 0;

		private string _Nome = "";

		public BioTerminalInfo(Sige3Database Database) : base(Database)
		{
		}

		public virtual DateTime df
		{
			get {return _df;}
			set {_df = value;}
		}

		public virtual long ID
		{
			get {return _ID;}
			set {_ID = value;}
		}

		public virtual long mascara
		{
			get {return _mascara;}
			set {_mascara = value;}
		}

		public virtual string Nome
		{
			get {return _Nome;}
			set {_Nome = value;}
		}

		/// <summary>
		/// Ordinals follow the column order df, ID, mascara, Nome.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_df = dr.GetDateTime(0);
			_ID = dr.GetInt64(1);
			_mascara = dr.GetInt64(2);
			_Nome = dr.GetString(3);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("df");
			propriedades.Add("ID");
			propriedades.Add("mascara");
			propriedades.Add("Nome");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
		}
	}
}
