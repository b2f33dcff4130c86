/*
 * Read-only row of Codigo, PlanoID, Nome and SaldoInicial, filled by InitFromReader; it has no ID
 * and no save methods. FillProperties and FillTypes pair names with types by index.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract partial class tblPlanoSaldoInicial : DBEBase<Sige3Database>
	{
		#region Propriedades
		#region Campos
		private string _Codigo = "";
		public virtual string Codigo
		{
			get
			{
				return this._Codigo;
			}
			set
			{
				this._Codigo = value;
			}
		}

		/// <summary>
		/// Has its own field, unlike tblPlano.PlanoID, which aliases ID; here it is read from
		/// column 1.
		/// </summary>
		private long _PlanoID = 0;
		public virtual long PlanoID
		{
			get
			{
				return this._PlanoID;
			}
			set
			{
				this._PlanoID = value;
			}
		}

		private string _Nome = "";
		public virtual string Nome
		{
			get
			{
				return this._Nome;
			}
			set
			{
				this._Nome = value;
			}
		}

		private decimal _SaldoInicial = 0m;
		public virtual decimal SaldoInicial
		{
			get
			{
				return this._SaldoInicial;
			}
			set
			{
				this._SaldoInicial = value;
			}
		}
		#endregion

		#region referenceObjects

		#endregion
		
		
		#endregion
		
		#region tblPlanoSaldoInicial
		public tblPlanoSaldoInicial ( Sige3Database Database ) : base( Database ) {  }
		#region GetData
		#endregion

		#region FillInstance
		protected override bool InitFromReader( IMioDataReader dr ) {			
			this._Codigo = dr.GetString(0);
			this._PlanoID = dr.GetInt64(1);
			this._Nome = dr.GetString(2);
			this._SaldoInicial = dr.GetDecimal(3);
			return true;
		}

		#endregion

		/// <summary>
		/// The order here is Codigo, Nome, PlanoID, SaldoInicial, which differs from the reader
		/// order in InitFromReader. FillTypes follows this order, so index 1 Nome is string and
		/// index 2 PlanoID is long.
		/// </summary>
		protected override void FillProperties( List< string > propriedades ) {
			propriedades.Add( "Codigo" );
			propriedades.Add( "Nome" );
			propriedades.Add( "PlanoID" );
			propriedades.Add( "SaldoInicial" );
		}
		protected override void FillTypes( List< Type > tipos ) {
			tipos.Add( typeof(string) );
			tipos.Add( typeof(string) );
			tipos.Add( typeof(long) );
			tipos.Add( typeof(decimal) );
		}
		#endregion
	}
}
