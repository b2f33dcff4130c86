/*
 * Maps an access-point row holding a name, a Tipo code, a location reference and a time-profile
 * reference, plus the ID, deleted and audit columns. Seven values go out in the order
 * FillProperties and FillTypes describe, and updates append ID. InitFromReader reads nine columns
 * by position, starting with ID.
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
	/// Classe base para um objeto "AcessoPonto"
	/// </summary>
	[Serializable()]
	public abstract class tblAcessoPonto : DBEntityBase<Sige3Database>
	{
		private Int64 _ID=0;
		private Deleteds _deleted=Deleteds.NotDeleted;
		private DateTime _UPD=new DateTime(1800,1,1);
		private Int64 _USR=0;
		private Int64 _PC=0;
		private String _Nome="";
		private Int64 _refAcessoLocal=0;
		private Int32 _Tipo=0;
		private Int64 _refAcessoRegraTimeProfile=0;



		public tblAcessoPonto(Sige3Database Database)
		 : base(Database)
		{
		}

		public override Int64 ID
		{
			get	{ return _ID; }
			set	{ _ID = value; }
		}

		/// <summary>
		/// Second name for ID over the same _ID field.
		/// </summary>
		public Int64 AcessoPontoID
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

		public virtual Int64 refAcessoLocal
		{
			get	{ return _refAcessoLocal; }
			set	{ _refAcessoLocal = value; }
		}

		public virtual Int32 Tipo
		{
			get	{ return _Tipo; }
			set	{ _Tipo = value; }
		}

		public virtual Int64 refAcessoRegraTimeProfile
		{
			get	{ return _refAcessoRegraTimeProfile; }
			set	{ _refAcessoRegraTimeProfile = value; }
		}


		/// <summary>
		/// Only refAcessoLocal goes through SetReference; refAcessoRegraTimeProfile is sent raw.
		/// The PC and USR slots use Database.GetPC() and Database.GetUSR(), not the _PC and _USR
		/// fields.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((Int32)deleted);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refAcessoLocal));
			Parameters.Add(_refAcessoRegraTimeProfile);
			Parameters.Add(_Tipo);
			Parameters.Add(Database.GetUSR());
		}


		/// <summary>
		/// Sends the same seven values, then ID as an eighth value with no name or type entry.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((Int32)deleted);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refAcessoLocal));
			Parameters.Add(_refAcessoRegraTimeProfile);
			Parameters.Add(_Tipo);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}


		/// <summary>
		/// Ordinal 0 is ID and ordinal 7 is UPD; the other seven ordinals hold the written columns
		/// in FillProperties order. A reordered select breaks this mapping. Returns true in every
		/// case.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_ID = dr.GetInt64(0);
			_deleted = (Deleteds)dr.GetInt32(1);
			_Nome = dr.GetString(2);
			_PC = dr.GetInt64(3);
			_refAcessoLocal = dr.GetInt64(4);
			_refAcessoRegraTimeProfile = dr.GetInt64(5);
			_Tipo = dr.GetInt32(6);
			_UPD = dr.GetDateTime(7);
			_USR = dr.GetInt64(8);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("refAcessoLocal");
			propriedades.Add("refAcessoRegraTimeProfile");
			propriedades.Add("Tipo");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Runs parallel to FillProperties: String at index 1 for Nome, Int32 at 0 and 5 for
		/// deleted and Tipo, and Int64 for the rest.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
		}
	}
}
