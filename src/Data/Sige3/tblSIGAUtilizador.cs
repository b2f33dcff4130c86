/*
 * Maps a Sige3 user row that links refUtilizador to an IDSiga, with a Saldo, a wallet flag, a
 * meal-booking flag and a count NumeroRefeicoesANegativo, and offers a list type with lookups by
 * refUtilizador, by IDSiga and by ID. Writes use the alphabetical order deleted, IDSiga,
 * NumeroRefeicoesANegativo, PC, PodeMarcarRefeicoes, refUtilizador, Saldo, TemWallet, USR, and
 * reads add ID and UPD at their alphabetical positions. PC and USR are written from the database
 * object, and refUtilizador passes through SetReference before it is sent. FillProperties and
 * FillTypes repeat the write order, so all five override methods must change together.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
	public abstract class tblSIGAUtilizador : DBEntityBase<Sige3Database>
	{
		/// <summary>
		/// Defaults describe an unloaded row: no reference, empty IDSiga, zero balance and count,
		/// both flags false and 1 January 1800 for UPD.
		/// </summary>
		private long _refUtilizador = 0;
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private long _USR = 0;
		private long _PC = 0;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private string _IDSiga = "";
		private decimal _Saldo = 0;
		private bool _TemWallet = false;
		private bool _PodeMarcarRefeicoes = false;
		private Int32 _NumeroRefeicoesANegativo = 0;

		public tblSIGAUtilizador(Sige3Database Database) : base (Database)
        {
        }

		#region Propriedades

		public virtual long refUtilizador
		{
			get { return _refUtilizador; }
			set { _refUtilizador = value; }
		}

		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}

		public virtual long USR
		{
			get { return _USR; }
			set { _USR = value; }
		}

		public virtual long PC
		{
			get { return _PC; }
			set { _PC = value; }
		}

		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}

		public virtual string IDSiga
		{
			get { return _IDSiga; }
			set { _IDSiga = value; }
		}

		public virtual decimal Saldo
		{
			get { return _Saldo; }
			set { _Saldo = value; }
		}

		public virtual bool TemWallet
		{
			get { return _TemWallet; }
			set { _TemWallet = value; }
		}

		public virtual bool PodeMarcarRefeicoes
		{
			get { return _PodeMarcarRefeicoes; }
			set { _PodeMarcarRefeicoes = value; }
		}

		public virtual Int32 NumeroRefeicoesANegativo
		{
			get { return _NumeroRefeicoesANegativo; }
			set { _NumeroRefeicoesANegativo = value; }
		}

		#endregion

		#region Funções de apoio

		/// <summary>
		/// Nine positional values; refUtilizador is the one field in this class sent through
		/// SetReference rather than as the raw long.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((System.Int32)this.deleted);
			Parameters.Add(this.IDSiga);
			Parameters.Add(this.NumeroRefeicoesANegativo);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.PodeMarcarRefeicoes);
			Parameters.Add(this.SetReference(this.refUtilizador));
			Parameters.Add(this.Saldo);
			Parameters.Add(this.TemWallet);
			Parameters.Add(this.Database.GetUSR());
		}

		/// <summary>
		/// Repeats the nine insert values and appends ID as the tenth, at index 9.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((System.Int32)this.deleted);
			Parameters.Add(this.IDSiga);
			Parameters.Add(this.NumeroRefeicoesANegativo);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.PodeMarcarRefeicoes);
			Parameters.Add(this.SetReference(this.refUtilizador));
			Parameters.Add(this.Saldo);
			Parameters.Add(this.TemWallet);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this.ID);
		}


		/// <summary>
		/// Eleven columns at ordinals 0 to 10, ID at 1 and UPD at 9; refUtilizador is read as a
		/// plain Int64 with no counterpart to the SetReference call on the write side.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
            _deleted = (Deleteds)dr.GetInt32(0);
            _ID = dr.GetInt64(1);
            _IDSiga = dr.GetString(2);
            _NumeroRefeicoesANegativo = dr.GetInt32(3);
            _PC = dr.GetInt64(4);
            _PodeMarcarRefeicoes = dr.GetBoolean(5);
            _refUtilizador = dr.GetInt64(6);
            _Saldo = dr.GetDecimal(7);
            _TemWallet = dr.GetBoolean(8);
            _UPD = dr.GetDateTime(9);
            _USR = dr.GetInt64(10);
			return true;
		}

		/// <summary>
		/// Nine names in write order, each lining up with the type at the same index in FillTypes.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
            propriedades.Add("deleted");
            propriedades.Add("IDSiga");
            propriedades.Add("NumeroRefeicoesANegativo");
            propriedades.Add("PC");
            propriedades.Add("PodeMarcarRefeicoes");
            propriedades.Add("refUtilizador");
            propriedades.Add("Saldo");
            propriedades.Add("TemWallet");
            propriedades.Add("USR");
		}

		/// <summary>
		/// Index 0 (deleted) and index 2 (NumeroRefeicoesANegativo) are both Int32, while PC,
		/// refUtilizador and USR are long.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(string));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(long));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(long));
            tipos.Add(typeof(decimal));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(long));
		}

		#endregion
    }

	[Serializable]
	public abstract class tblSIGAUtilizadorList<T> : DBEntityListBase<T, Sige3Database> where T : tblSIGAUtilizador
	{
		public tblSIGAUtilizadorList(Sige3Database Database) : base(Database)
		{ 
		}
		
		//SP de Subquery [tblSIGAUtilizador_SelectByrefUtilizador]
		public void SelectByrefUtilizador(long refUtilizador)
		{
			this.LoadFromSP("tblSIGAUtilizador_SelectByrefUtilizador",new object[]{refUtilizador});
		}
		
		/// <summary>
		/// The IDSiga string is passed unchanged as the only procedure argument.
		/// </summary>
		public void SelectByIDSiga(string IDSiga)
		{
			LoadFromSP("tblSIGAUtilizador_clist_SelectByIDSiga",new object[]{IDSiga});
		}
		
		/// <summary>
		/// Takes a long like SelectByrefUtilizador but calls a different procedure, so the two
		/// lookups are not interchangeable.
		/// </summary>
		public void SelectByIDUtilizador(long ID)
		{
			LoadFromSP("tblSIGAUtilizador_clist_SelectByIDUtilizador",new object[]{ID});
		}
	}
}
