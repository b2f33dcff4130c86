/*
 * Maps a named group row that holds only a name besides the ID, deleted and audit columns, and
 * declares an empty list type for it. Inserts send four values in the order FillProperties and
 * FillTypes give, and updates add ID. InitFromReader reads six columns by position.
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
	/// Classe base para um objeto "AcessoPontoGrupo"
	/// </summary>
	[Serializable()]
	public abstract class tblAcessoPontoGrupo : DBEntityBase<Sige3Database>
	{
		private Int64 _ID=0;
		private Deleteds _deleted=Deleteds.NotDeleted;
		private DateTime _UPD=new DateTime(1800,1,1);
		private Int64 _USR=0;
		private Int64 _PC=0;
		private String _Nome="";



		public tblAcessoPontoGrupo(Sige3Database Database)
		 : base(Database)
		{
		}

		public override Int64 ID
		{
			get	{ return _ID; }
			set	{ _ID = value; }
		}

		/// <summary>
		/// Second name for ID that reads and writes the same _ID field, so setting either one
		/// changes both.
		/// </summary>
		public Int64 AcessoPontoGrupoID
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

		public virtual String Nome
		{
			get	{ return _Nome; }
			set	{ _Nome = value; }
		}


		/// <summary>
		/// The PC and USR slots use Database.GetPC() and Database.GetUSR(), so the _PC and _USR
		/// fields are never sent.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((Int32)deleted);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
		}


		/// <summary>
		/// Sends the same four values, then ID as a fifth that has no FillProperties or FillTypes
		/// entry.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((Int32)deleted);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}


		/// <summary>
		/// Here ID is the first column (ordinal 0), ahead of deleted, so the select must put it
		/// first. Returns true in every case.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_ID = dr.GetInt64(0);
			_deleted = (Deleteds)dr.GetInt32(1);
			_Nome = dr.GetString(2);
			_PC = dr.GetInt64(3);
			_UPD = dr.GetDateTime(4);
			_USR = dr.GetInt64(5);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}
	}

	/// <summary>
	/// Classe base da coleção de objetos "AcessoPontoGrupo"
	/// </summary>
	[Serializable()]
	public abstract class tblAcessoPontoGrupoList<T> : DBEntityListBase<T, Sige3Database> where T : tblAcessoPontoGrupo
	{
		/// <summary>
		/// Declares no Select methods of its own and only adds a constructor over DBEntityListBase.
		/// </summary>
		public tblAcessoPontoGrupoList(Sige3Database Database)
		 : base(Database)
		{
		}
	}
}
