/*
 * Read-only row for tblAcessosRegras, based on DBEBase, in which every column is a string,
 * including the dates and hours. The fields are filled only by InitFromReader, which reads in
 * declaration order. FillProperties lists the names in alphabetical order instead, so the two
 * orders differ. FillTypes is all string, so its types fit either order.
 */
namespace QuabeLor.Data.Sige3 
{
	using System;
	using System.Data;
	using System.Collections.Generic;
	using QuabeLor.Strings;
	
	[Serializable]
	public abstract class tblAcessosRegras : DBEBase<Sige3Database>
	{
		private string _ValidadeInicio = "";
		private string _ValidadeFim = "";
		private string _Nome = "";
		private string _Dias = "";
		private string _HoraI = "";
		private string _HoraF = "";
		private string _Tipo = "";
		
		
		public tblAcessosRegras(Sige3Database Database) : base(Database) {}
		
		public virtual string ValidadeInicio
		{
			get { return _ValidadeInicio; }
			set { _ValidadeInicio = value; }
		}
		public virtual string ValidadeFim
		{
			get { return _ValidadeFim; }
			set { _ValidadeFim = value; }
		}
		public virtual string Nome
		{
			get { return _Nome; }
			set { _Nome = value; }
		}
		public virtual string Dias
		{
			get { return _Dias; }
			set { _Dias = value; }
		}
		public virtual string HoraI
		{
			get { return _HoraI; }
			set { _HoraI = value; }
		}
		public virtual string HoraF
		{
			get { return _HoraF; }
			set { _HoraF = value; }
		}
		public virtual string Tipo
		{
			get { return _Tipo; }
			set { _Tipo = value; }
		}
		
		
		/// <summary>
		/// Reads columns 0 to 6 as strings in this order: ValidadeInicio, ValidadeFim, Nome, Dias,
		/// HoraI, HoraF and Tipo.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_ValidadeInicio = dr.GetString(0);
			_ValidadeFim = dr.GetString(1);
			_Nome = dr.GetString(2);
			_Dias = dr.GetString(3);
			_HoraI = dr.GetString(4);
			_HoraF = dr.GetString(5);
			_Tipo = dr.GetString(6);
			return true;
		}
		
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Dias");
			propriedades.Add("HoraF");
			propriedades.Add("HoraI");
			propriedades.Add("Nome");
			propriedades.Add("Tipo");
			propriedades.Add("ValidadeFim");
			propriedades.Add("ValidadeInicio");
		}
		
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
		}
	}
}
