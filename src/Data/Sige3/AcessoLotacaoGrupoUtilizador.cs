/*
 * Maps a row that ties a user-group reference to a Lotacao count and a ContaLotacao flag, together
 * with the ID, deleted and audit columns. Six values are written in the order FillProperties and
 * FillTypes describe, and the update appends ID. InitFromReader reads eight columns back by
 * position. The list class loads rows through three stored procedures keyed by group or by access
 * location.
 */
using System;
using System.Drawing.Imaging;
using System.Collections.Generic;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using System.Data;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Classe base para um objeto "AcessoLotacaoGrupoUtilizador"
	/// </summary>
	[Serializable()]
	public abstract class tblAcessoLotacaoGrupoUtilizador : DBEntityBase<Sige3Database>
	{
		/// <summary>
		/// The order of these fields drives nothing; the parameter and reader methods fix their own
		/// column order.
		/// </summary>
		private Int64 _ID=0;
		private Deleteds _deleted=Deleteds.NotDeleted;
		private Int64 _PC=0;
		private Int64 _USR=0;
		private DateTime _UPD=new DateTime(1800,1,1);
		private Int32 _Lotacao=0;
		private Int64 _refGrupoUtilizador=0;
		private Boolean _ContaLotacao=false;



		public tblAcessoLotacaoGrupoUtilizador(Sige3Database Database)
		 : base(Database)
		{
		}

		public override Int64 ID
		{
			get	{ return _ID; }
			set	{ _ID = value; }
		}

		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}

		public virtual Int64 PC
		{
			get	{ return _PC; }
			set	{ _PC = value; }
		}

		public virtual Int64 USR
		{
			get	{ return _USR; }
			set	{ _USR = value; }
		}

		public virtual DateTime UPD
		{
			get	{ return _UPD; }
			set	{ _UPD = value; }
		}

		public virtual Int32 Lotacao
		{
			get	{ return _Lotacao; }
			set	{ _Lotacao = value; }
		}

		public virtual Int64 refGrupoUtilizador
		{
			get	{ return _refGrupoUtilizador; }
			set	{ _refGrupoUtilizador = value; }
		}

		public virtual Boolean ContaLotacao
		{
			get	{ return _ContaLotacao; }
			set	{ _ContaLotacao = value; }
		}


		/// <summary>
		/// Values follow FillProperties order: ContaLotacao, deleted as Int32, Lotacao, PC,
		/// refGrupoUtilizador through SetReference, then USR. PC and USR come from Database.GetPC()
		/// and Database.GetUSR(), not from the fields.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(_ContaLotacao);
			Parameters.Add((Int32)deleted);
			Parameters.Add(_Lotacao);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refGrupoUtilizador));
			Parameters.Add(Database.GetUSR());
		}


		/// <summary>
		/// Sends the same six values, plus ID as a seventh that has no name or type entry.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_ContaLotacao);
			Parameters.Add((Int32)deleted);
			Parameters.Add(_Lotacao);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refGrupoUtilizador));
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}


		/// <summary>
		/// Ordinals 0 to 7 must match the procedure's column order. ID sits at 2 and UPD at 6,
		/// between the written columns. Returns true in every case.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_ContaLotacao = dr.GetBoolean(0);
			_deleted = (Deleteds)dr.GetInt32(1);
			_ID = dr.GetInt64(2);
			_Lotacao = dr.GetInt32(3);
			_PC = dr.GetInt64(4);
			_refGrupoUtilizador = dr.GetInt64(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("ContaLotacao");
			propriedades.Add("deleted");
			propriedades.Add("Lotacao");
			propriedades.Add("PC");
			propriedades.Add("refGrupoUtilizador");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Indexes 1 and 2 are both Int32, for deleted and Lotacao; index 0 is Boolean for
		/// ContaLotacao and the last three are Int64.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}
	}

	/// <summary>
	/// Classe base da coleção de objetos "AcessoLotacaoGrupoUtilizador"
	/// </summary>
	[Serializable()]
	public abstract class tblAcessoLotacaoGrupoUtilizadorList<T> : DBEntityListBase<T, Sige3Database> where T : tblAcessoLotacaoGrupoUtilizador
	{
		public tblAcessoLotacaoGrupoUtilizadorList(Sige3Database Database)
		 : base(Database)
		{
		}

		public void SelectByrefGrupoUtilizador(Int64 refGrupoUtilizador)
		{
			LoadFromSP("tblAcessoLotacaoGrupoUtilizador_SelectByrefGrupoUtilizador", refGrupoUtilizador);
		}

		/// <summary>
		/// Takes an access-location ID even though the entity holds no location field; the value is
		/// only passed to the procedure.
		/// </summary>
		public void SelectRowByAcessoLocal(Int64 AcessoLocal)
		{
			LoadFromSP("tblAcessoLotacaoGrupoUtilizador_clist_SelectRowByAcessoLocal", AcessoLocal);
		}

		public void SelectRowByGrupo(Int64 Grupo)
		{
			LoadFromSP("tblAcessoLotacaoGrupoUtilizador_clist_SelectRowByGrupo", Grupo);
		}
	}
}
