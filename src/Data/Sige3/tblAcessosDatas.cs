/*
 * Read-only row for tblAcessosDatas, based on DBEBase instead of DBEntityBase. It has no ID, no
 * deleted flag and no parameter-filling methods. It is loaded only through InitFromReader, and
 * FillProperties and FillTypes describe the same six columns in the same order.
 */
namespace QuabeLor.Data.Sige3 
{
	using System;
	using System.Data;
	using System.Collections.Generic;
	using QuabeLor.Strings;
	
	[Serializable]
	public abstract class tblAcessosDatas : DBEBase<Sige3Database>
	{
		private long _refAcessoRegra = 0;
		private long _refUtilizador = 0;
		private bool _UtilizaValidade = false;
		private DateTime _ValidadeFim = new DateTime(1800,1,1);
		private bool _ValidadeFimActiva = false;
		/// <summary>
		/// The 1800-01-01 defaults remain only until InitFromReader overwrites them.
		/// </summary>
		private DateTime _ValidadeInicio = new DateTime(1800,1,1);
		
		
		public tblAcessosDatas(Sige3Database Database) : base(Database) {}
		
		public virtual long refAcessoRegra
		{
			get { return _refAcessoRegra; }
			set { _refAcessoRegra = value; }
		}
		public virtual long refUtilizador
		{
			get { return _refUtilizador; }
			set { _refUtilizador = value; }
		}
		public virtual bool UtilizaValidade
		{
			get { return _UtilizaValidade; }
			set { _UtilizaValidade = value; }
		}
		public virtual DateTime ValidadeFim
		{
			get { return _ValidadeFim; }
			set { _ValidadeFim = value; }
		}
		public virtual bool ValidadeFimActiva
		{
			get { return _ValidadeFimActiva; }
			set { _ValidadeFimActiva = value; }
		}
		public virtual DateTime ValidadeInicio
		{
			get { return _ValidadeInicio; }
			set { _ValidadeInicio = value; }
		}
		
		
		/// <summary>
		/// Reads columns 0 to 5 by position. The view or procedure must return them in this order,
		/// with booleans at columns 2 and 4 and DateTime values at columns 3 and 5.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_refAcessoRegra = dr.GetInt64(0);
			_refUtilizador = dr.GetInt64(1);
			_UtilizaValidade = dr.GetBoolean(2);
			_ValidadeFim = dr.GetDateTime(3);
			_ValidadeFimActiva = dr.GetBoolean(4);
			_ValidadeInicio = dr.GetDateTime(5);
			return true;
		}
		
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("refAcessoRegra");
			propriedades.Add("refUtilizador");
			propriedades.Add("UtilizaValidade");
			propriedades.Add("ValidadeFim");
			propriedades.Add("ValidadeFimActiva");
			propriedades.Add("ValidadeInicio");
		}
		
		/// <summary>
		/// Matches FillProperties index for index: two longs, then bool, DateTime, bool and
		/// DateTime.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(DateTime));
		}
	}
}
