/*
 * Maps one read-only row of debt figures per terceiro: an ID, Codigo, Nome, Telefone, a decimal
 * Divida and an int Dias. InitFromReader fills the fields by column position. FillProperties and
 * FillTypes expose the same six members as parallel name and type lists sorted by name. The class
 * derives from DBEBase and defines no write parameters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Runtime.CompilerServices;

using QuabeLor.Copyright;
using QuabeLor.Data;



namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public abstract class customTerceiroValoresDivida : DBEBase<Sige3Database>
	{
		#region Construtores

		public customTerceiroValoresDivida(Sige3Database Database) : base(Database) {}

		#endregion // Construtores
		#region Campos

		private long _TerceiroID = 0L;
		private string _Codigo = "";
		private string _Nome = "";
		private string _Telefone = "";
		private decimal _Divida = 0M;
		private int _Dias = 0;

		#endregion // Campos
		#region Propriedades
		public virtual long TerceiroID { get { return _TerceiroID; } set { _TerceiroID = value; } }

		public virtual string Codigo { get { return _Codigo; } set { _Codigo = value; } }

		public virtual string Nome { get { return _Nome; } set { _Nome = value; } }

		public virtual string Telefone { get { return _Telefone; } set { _Telefone = value; } }

		public virtual decimal Divida { get { return _Divida; } set { _Divida = value; } }

		public virtual int Dias { get { return _Dias; } set { _Dias = value; } }

		#endregion // Propriedades


		#region Métodos

		#region Métodos Internos

		/// <summary>
		/// Positions: 0 TerceiroID, 1 Codigo, 2 Nome, 3 Telefone, 4 Divida, 5 Dias. This order
		/// differs from the alphabetical order of FillProperties. Divida must come back as a
		/// decimal column and Dias as an int.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_TerceiroID = dr.GetInt64(0);
			_Codigo = dr.GetString(1);
			_Nome = dr.GetString(2);
			_Telefone = dr.GetString(3);
			_Divida = dr.GetDecimal(4);
			_Dias = dr.GetInt32(5);
			
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Codigo");
			propriedades.Add("Dias");
			propriedades.Add("Divida");
			propriedades.Add("Nome");
			propriedades.Add("Telefone");
			propriedades.Add("TerceiroID");
		}

		/// <summary>
		/// string, int, decimal, string, string, long. This matches Codigo, Dias, Divida, Nome,
		/// Telefone and TerceiroID by index.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(string));
			tipos.Add(typeof(int));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
		}

		#endregion // Métodos Internos

		#endregion // Métodos
	}
}
