/*
 * Maps a thirteen-column database row onto fields, and turns those fields back into ordered
 * parameter lists for insert and update. The insert parameters, update parameters, reader
 * ordinals, property names and types all follow one alphabetical column order, so adding or moving
 * a column means editing all five in step. UPD is read from the row but never sent, and ID is sent
 * only as the update key. PC and USR are written from the Database rather than from the fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuabeLor.Strings;
using QuabeLor.Forms;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblGestaoEspacoHorarioBase : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;
		private System.DateTime _UPD = new System.DateTime(1800, 1, 1);
		private long _USR = 0L;
		private Deleteds _deleted = 0;
		private long _PC = 0L;
		private string _nome = "";
		private long _refProduto = 0L;
		private bool _PagamentoIndividual = false;
		private bool _IsMensalidade = false;
		private long _refProdutoGrupo = 0L;
		private long _refAcessoLocal = 0L;
		private System.DateTime _DataI = new System.DateTime(1800, 1, 1);
		private System.DateTime _DataF = new System.DateTime(1800, 1, 1);

		public tblGestaoEspacoHorarioBase(Sige3Database Database) : base(Database)
		{
		}

		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		public virtual System.DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}

		public virtual long USR
		{
			get { return _USR; }
			set { _USR = value; }
		}

		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}

		public virtual long PC
		{
			get { return _PC; }
			set { _PC = value; }
		}

		public virtual string nome
		{
			get { return _nome; }
			set { _nome = value; }
		}

		public virtual long refProduto
		{
			get { return _refProduto; }
			set { _refProduto = value; }
		}

		public virtual bool PagamentoIndividual
		{
			get { return _PagamentoIndividual; }
			set { _PagamentoIndividual = value; }
		}

		public virtual bool IsMensalidade
		{
			get { return _IsMensalidade; }
			set { _IsMensalidade = value; }
		}

		public virtual long refProdutoGrupo
		{
			get { return _refProdutoGrupo; }
			set { _refProdutoGrupo = value; }
		}

		public virtual long refAcessoLocal
		{
			get { return _refAcessoLocal; }
			set { _refAcessoLocal = value; }
		}

		public virtual System.DateTime DataI
		{
			get { return _DataI; }
			set { _DataI = value; }
		}

		public virtual System.DateTime DataF
		{
			get { return _DataF; }
			set { _DataF = value; }
		}


		/// <summary>
		/// Eleven values in alphabetical column order. PC and USR come from Database.GetPC and
		/// GetUSR at call time, so whatever _PC and _USR hold is not what gets written.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_DataF));
			Parameters.Add(GetValidDateTime(_DataI));
			Parameters.Add(((int)deleted));
			Parameters.Add(_IsMensalidade);
			Parameters.Add(_nome);
			Parameters.Add(_PagamentoIndividual);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refAcessoLocal);
			Parameters.Add(_refProduto);
			Parameters.Add(_refProdutoGrupo);
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// The same eleven values in the same order as the insert, with ID appended as the twelfth
		/// parameter after every column value.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_DataF));
			Parameters.Add(GetValidDateTime(_DataI));
			Parameters.Add(((int)deleted));
			Parameters.Add(_IsMensalidade);
			Parameters.Add(_nome);
			Parameters.Add(_PagamentoIndividual);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refAcessoLocal);
			Parameters.Add(_refProduto);
			Parameters.Add(_refProdutoGrupo);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// Columns are read by ordinal, not by name, so the result set must list them in this
		/// alphabetical order, with ID at ordinal 3 and UPD at 11. A procedure that returned ID
		/// first would shift every field by one. The method always returns true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_DataF = dr.GetDateTime(0);
			_DataI = dr.GetDateTime(1);
			_deleted = (Deleteds)dr.GetInt32(2);
			_ID = dr.GetInt64(3);
			_IsMensalidade = dr.GetBoolean(4);
			_nome = dr.GetString(5);
			_PagamentoIndividual = dr.GetBoolean(6);
			_PC = dr.GetInt64(7);
			_refAcessoLocal = dr.GetInt64(8);
			_refProduto = dr.GetInt64(9);
			_refProdutoGrupo = dr.GetInt64(10);
			_UPD = dr.GetDateTime(11);
			_USR = dr.GetInt64(12);

			return true;
		}

		/// <summary>
		/// Names the eleven written columns in the same order as the parameter lists, leaving out
		/// ID and UPD just as those lists do.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("DataF");
			propriedades.Add("DataI");
			propriedades.Add("deleted");
			propriedades.Add("IsMensalidade");
			propriedades.Add("nome");
			propriedades.Add("PagamentoIndividual");
			propriedades.Add("PC");
			propriedades.Add("refAcessoLocal");
			propriedades.Add("refProduto");
			propriedades.Add("refProdutoGrupo");
			propriedades.Add("USR");
		}

		/// <summary>
		/// One type per FillProperties entry, index for index. deleted is listed as Int32 because
		/// it is sent as (int)deleted, and the last five Int64 entries pair with PC,
		/// refAcessoLocal, refProduto, refProdutoGrupo and USR.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(System.DateTime));
			tipos.Add(typeof(System.DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(string));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}
	}
	[Serializable]
	public abstract class tblGestaoEspacoHorarioBaseList<T> : DBEntityListBase<T, Sige3Database> where T: tblGestaoEspacoHorarioBase
	{
		public tblGestaoEspacoHorarioBaseList(Sige3Database Database) : base(Database)
		{
		}

		/// <summary>
		/// Takes no arguments, so the procedure name alone decides which rows are loaded.
		/// </summary>
		public void SelectRowMensalidade()
		{
			LoadFromSP("tblGestaoEspacoHorarioBase_clist_SelectRowMensalidade");
		}
	}

}
