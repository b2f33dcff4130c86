/*
 * Maps a row that links an AcessoLocal reference to an AcessoLotacao reference, along with the ID,
 * deleted and audit columns. The parameter methods write five values in the order that
 * FillProperties and FillTypes give, and the update adds ID as a sixth. InitFromReader reads seven
 * columns by ordinal, including ID and UPD. The list class chooses stored procedures that filter
 * by either reference.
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
	/// Classe base para um objeto "AcessoLocalLotacao"
	/// </summary>
	[Serializable()]
	public abstract class tblAcessoLocalLotacao : DBEntityBase<Sige3Database>
	{
		private Int64 _ID=0;
		private Deleteds _deleted=Deleteds.NotDeleted;
		private DateTime _UPD=new DateTime(1800,1,1);
		private Int64 _USR=0;
		private Int64 _PC=0;
		private Int64 _refAcessoLocal=0;
		private Int64 _refAcessoLotacao=0;



		public tblAcessoLocalLotacao(Sige3Database Database)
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

		public virtual DateTime UPD
		{
			get	{ return _UPD; }
			set	{ _UPD = value; }
		}

		public virtual Int64 USR
		{
			get	{ return _USR; }
			set	{ _USR = value; }
		}

		public virtual Int64 PC
		{
			get	{ return _PC; }
			set	{ _PC = value; }
		}

		public virtual Int64 refAcessoLocal
		{
			get	{ return _refAcessoLocal; }
			set	{ _refAcessoLocal = value; }
		}

		public virtual Int64 refAcessoLotacao
		{
			get	{ return _refAcessoLotacao; }
			set	{ _refAcessoLotacao = value; }
		}


		/// <summary>
		/// Both references go through SetReference. PC and USR come from Database.GetPC() and
		/// Database.GetUSR(), not from the _PC and _USR fields.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((Int32)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refAcessoLocal));
			Parameters.Add(SetReference(_refAcessoLotacao));
			Parameters.Add(Database.GetUSR());
		}


		/// <summary>
		/// ID goes last as a sixth value, with no matching FillProperties or FillTypes entry.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((Int32)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refAcessoLocal));
			Parameters.Add(SetReference(_refAcessoLotacao));
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}


		/// <summary>
		/// Expects seven columns in this order. ID at ordinal 1 and UPD at ordinal 5 are read but
		/// never written back. Returns true in every case.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_PC = dr.GetInt64(2);
			_refAcessoLocal = dr.GetInt64(3);
			_refAcessoLotacao = dr.GetInt64(4);
			_UPD = dr.GetDateTime(5);
			_USR = dr.GetInt64(6);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refAcessoLocal");
			propriedades.Add("refAcessoLotacao");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Index 0 is Int32 for the deleted enum cast; the other four are Int64 and match PC, the
		/// two references and USR in that order.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}
	}

	/// <summary>
	/// Classe base da coleção de objetos "AcessoLocalLotacao"
	/// </summary>
	[Serializable()]
	public abstract class tblAcessoLocalLotacaoList<T> : DBEntityListBase<T, Sige3Database> where T : tblAcessoLocalLotacao
	{
		public tblAcessoLocalLotacaoList(Sige3Database Database)
		 : base(Database)
		{
		}

		/// <summary>
		/// Fills the list through LoadFromSP, with the location reference as the procedure's only
		/// argument.
		/// </summary>
		public void SelectByrefAcessoLocal(Int64 refAcessoLocal)
		{
			LoadFromSP("tblAcessoLocalLotacao_SelectByrefAcessoLocal", refAcessoLocal);
		}

		public void SelectByrefAcessoLotacao(Int64 refAcessoLotacao)
		{
			LoadFromSP("tblAcessoLocalLotacao_SelectByrefAcessoLotacao", refAcessoLotacao);
		}

		/// <summary>
		/// Calls a different procedure from SelectByrefAcessoLocal, but with the same kind of
		/// argument, a location ID.
		/// </summary>
		public void SelectRowByAcessoLocal(Int64 ID)
		{
			LoadFromSP("tblAcessoLocalLotacao_clist_SelectRowByAcessoLocal", ID);
		}

		public void SelectRowByAcessoLotacao(Int64 ID)
		{
			LoadFromSP("tblAcessoLocalLotacao_clist_SelectRowByAcessoLotacao", ID);
		}
	}
}
