/*
 * Maps a row that links an access-point reference to a point-group reference, with the ID, deleted
 * and audit columns. The insert and update methods write five values in the slot order given by
 * FillProperties and FillTypes, and the update adds ID last. InitFromReader reads seven columns
 * back by position. The list class loads link rows by group or by access point through stored
 * procedures.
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
	/// Classe base para um objeto "AcessoPontoGrupos"
	/// </summary>
	[Serializable()]
	public abstract class tblAcessoPontoGrupos : DBEntityBase<Sige3Database>
	{
		private Int64 _ID=0;
		private Deleteds _deleted=Deleteds.NotDeleted;
		private DateTime _UPD=new DateTime(1800,1,1);
		private Int64 _USR=0;
		private Int64 _PC=0;
		private Int64 _refAcessoPonto=0;
		private Int64 _refAcessoPontoGrupo=0;



		public tblAcessoPontoGrupos(Sige3Database Database)
		 : base(Database)
		{
		}

		public override Int64 ID
		{
			get	{ return _ID; }
			set	{ _ID = value; }
		}

		/// <summary>
		/// Second name for ID, backed by the same _ID field.
		/// </summary>
		public Int64 AcessoPontoGruposID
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

		public virtual Int64 refAcessoPonto
		{
			get	{ return _refAcessoPonto; }
			set	{ _refAcessoPonto = value; }
		}

		public virtual Int64 refAcessoPontoGrupo
		{
			get	{ return _refAcessoPontoGrupo; }
			set	{ _refAcessoPontoGrupo = value; }
		}


		/// <summary>
		/// refAcessoPontoGrupo goes through SetReference, while refAcessoPonto is sent as its raw
		/// Int64. PC and USR come from the Database calls, not from the fields.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((Int32)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refAcessoPonto);
			Parameters.Add(SetReference(_refAcessoPontoGrupo));
			Parameters.Add(Database.GetUSR());
		}


		/// <summary>
		/// ID is appended as a sixth value that has no FillProperties or FillTypes entry.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((Int32)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refAcessoPonto);
			Parameters.Add(SetReference(_refAcessoPontoGrupo));
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}


		/// <summary>
		/// Reads ID at ordinal 0 and UPD at ordinal 5 in addition to the five written columns.
		/// Returns true in every case.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_ID = dr.GetInt64(0);
			_deleted = (Deleteds)dr.GetInt32(1);
			_PC = dr.GetInt64(2);
			_refAcessoPonto = dr.GetInt64(3);
			_refAcessoPontoGrupo = dr.GetInt64(4);
			_UPD = dr.GetDateTime(5);
			_USR = dr.GetInt64(6);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refAcessoPonto");
			propriedades.Add("refAcessoPontoGrupo");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Int32 comes first for the deleted enum, then four Int64 entries for PC, both references
		/// and USR.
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
	/// Classe base da coleção de objetos "AcessoPontoGrupos"
	/// </summary>
	[Serializable()]
	public abstract class tblAcessoPontoGruposList<T> : DBEntityListBase<T, Sige3Database> where T : tblAcessoPontoGrupos
	{
		public tblAcessoPontoGruposList(Sige3Database Database)
		 : base(Database)
		{
		}

		/// <summary>
		/// Fills the list through LoadFromSP, with the group reference as the procedure's only
		/// argument.
		/// </summary>
		public void SelectByrefAcessoPontoGrupo(Int64 refAcessoPontoGrupo)
		{
			LoadFromSP("tblAcessoPontoGrupos_SelectByrefAcessoPontoGrupo", refAcessoPontoGrupo);
		}

		/// <summary>
		/// Uses a different procedure keyed by access-point ID, so the same list type can be loaded
		/// from either side of the link.
		/// </summary>
		public void SelectRowByAcessoPonto(Int64 ID)
		{
			LoadFromSP("tblAcessoPontoGrupos_clist_SelectRowByAcessoPonto", ID);
		}

		public void SelectRowByAcessoPontoGrupo(Int64 ID)
		{
			LoadFromSP("tblAcessoPontoGrupos_clist_SelectRowByAcessoPontoGrupo", ID);
		}
	}
}
