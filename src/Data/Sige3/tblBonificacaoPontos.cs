/*
 * Holds one read-only bonus points row, whose fields InitFromReader fills from reader columns by
 * ordinal. FillProperties and FillTypes describe the same four columns as parallel lists, so
 * entries at the same index must agree in name and type. Unlike the entity rows beside it, it
 * derives from DBEBase and has no insert or update parameter methods.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Read-only row of bonus points: a bonus (ID) with its period, points and expiry (Validade).
	/// </summary>
	[Serializable]
	public abstract class tblBonificacaoPontos : DBEBase<Sige3Database>
	{
		private long _ID = 0;

		private int _Pontos = 0;

		private long _refPeriodo = 0;

		/// <summary>
		/// Validade holds 1800-01-01 until InitFromReader assigns the value read from the row.
		/// </summary>
		private DateTime _Validade = new DateTime(1800, 1, 1);

		public tblBonificacaoPontos(Sige3Database Database) : base(Database)
		{
		}

		public virtual long ID
		{
			get {return _ID;}
			set {_ID = value;}
		}

		public virtual int Pontos
		{
			get {return _Pontos;}
			set {_Pontos = value;}
		}

		public virtual long refPeriodo
		{
			get {return _refPeriodo;}
			set {_refPeriodo = value;}
		}

		public virtual DateTime Validade
		{
			get {return _Validade;}
			set {_Validade = value;}
		}

		/// <summary>
		/// Ordinals follow the column order ID, Pontos, refPeriodo, Validade.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_ID = dr.GetInt64(0);
			_Pontos = dr.GetInt32(1);
			_refPeriodo = dr.GetInt64(2);
			_Validade = dr.GetDateTime(3);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("ID");
			propriedades.Add("Pontos");
			propriedades.Add("refPeriodo");
			propriedades.Add("Validade");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(long));
			// Int32 matches Pontos, which is read with GetInt32 at ordinal 1.
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
			tipos.Add(typeof(DateTime));
		}
	}
}
