/*
 * Maps one access-location row onto a Sige3Database entity, and adds a list type that loads such
 * rows through named stored procedures. The entity keeps each column in a private field.
 * FillParametersInsert and FillParametersUpdate flatten those fields into a positional parameter
 * list. FillProperties and FillTypes give the matching column names and types slot for slot, so
 * all four methods must keep the same order. InitFromReader works the other way and copies a
 * result row into the fields by column position.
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
	/// Classe base para um objeto "AcessoLocal"
	/// </summary>
	[Serializable()]
	public abstract class tblAcessoLocal : DBEntityBase<Sige3Database>
	{
		private Int64 _ID=0;
		private Deleteds _deleted=Deleteds.NotDeleted;
		/// <summary>
		/// Defaults to 1 January 1800 until InitFromReader sets it. No parameter method sends UPD,
		/// so it only shows what was last read.
		/// </summary>
		private DateTime _UPD=new DateTime(1800,1,1);
		private Int64 _USR=0;
		private Int64 _PC=0;
		private Int64 _refAcessoZona=0;
		private Boolean _AntiPassBack=false;
		private Int32 _Lotacao=0;
		private Boolean _ControlaLotacao=false;
		private Int32 _Tipo=0;
		private String _Nome="";
		private Int64 _refParentLocalID=0;
		private Int32 _TempoAcessoRepetido=0;
		private Boolean _PermiteSaidaLotado=false;
		private Int64 _refPontoAcessoSaidaAutomatica=0;
		private Boolean _SaidaAutomatica=false;
		private Int64 _refEstablecimento=0;
		private String _ExternalID="";



		public tblAcessoLocal(Sige3Database Database)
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

		public virtual Int64 refAcessoZona
		{
			get	{ return _refAcessoZona; }
			set	{ _refAcessoZona = value; }
		}

		public virtual Boolean AntiPassBack
		{
			get	{ return _AntiPassBack; }
			set	{ _AntiPassBack = value; }
		}

		public virtual Int32 Lotacao
		{
			get	{ return _Lotacao; }
			set	{ _Lotacao = value; }
		}

		public virtual Boolean ControlaLotacao
		{
			get	{ return _ControlaLotacao; }
			set	{ _ControlaLotacao = value; }
		}

		public virtual Int32 Tipo
		{
			get	{ return _Tipo; }
			set	{ _Tipo = value; }
		}

		public virtual String Nome
		{
			get	{ return _Nome; }
			set	{ _Nome = value; }
		}

		public virtual Int64 refParentLocalID
		{
			get	{ return _refParentLocalID; }
			set	{ _refParentLocalID = value; }
		}

		public virtual Int32 TempoAcessoRepetido
		{
			get	{ return _TempoAcessoRepetido; }
			set	{ _TempoAcessoRepetido = value; }
		}

		public virtual Boolean PermiteSaidaLotado
		{
			get	{ return _PermiteSaidaLotado; }
			set	{ _PermiteSaidaLotado = value; }
		}

		public virtual Int64 refPontoAcessoSaidaAutomatica
		{
			get	{ return _refPontoAcessoSaidaAutomatica; }
			set	{ _refPontoAcessoSaidaAutomatica = value; }
		}

		public virtual Boolean SaidaAutomatica
		{
			get	{ return _SaidaAutomatica; }
			set	{ _SaidaAutomatica = value; }
		}

		public virtual Int64 refEstablecimento
		{
			get	{ return _refEstablecimento; }
			set	{ _refEstablecimento = value; }
		}

		public virtual String ExternalID
		{
			get	{ return _ExternalID; }
			set	{ _ExternalID = value; }
		}


		/// <summary>
		/// Builds the 16 insert values in the same order as FillProperties and FillTypes, so moving
		/// one entry without the others shifts every later column. The PC and USR slots take
		/// Database.GetPC() and Database.GetUSR() instead of the _PC and _USR fields, so values
		/// assigned to those properties are not written.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(_AntiPassBack);
			Parameters.Add(_ControlaLotacao);
			// The Deleteds enum goes out as its Int32 value. This matches the Int32 in the third
			// FillTypes slot and the GetInt32 cast in InitFromReader.
			Parameters.Add((Int32)deleted);
			Parameters.Add(_ExternalID);
			Parameters.Add(_Lotacao);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_PermiteSaidaLotado);
			// Only refAcessoZona goes through SetReference; refEstablecimento, refParentLocalID
			// and refPontoAcessoSaidaAutomatica go as their raw Int64 values.
			Parameters.Add(SetReference(_refAcessoZona));
			Parameters.Add(_refEstablecimento);
			Parameters.Add(_refParentLocalID);
			Parameters.Add(_refPontoAcessoSaidaAutomatica);
			Parameters.Add(_SaidaAutomatica);
			Parameters.Add(_TempoAcessoRepetido);
			Parameters.Add(_Tipo);
			Parameters.Add(Database.GetUSR());
		}


		/// <summary>
		/// Sends the same 16 values in the same order, then ID as a 17th value that has no
		/// FillProperties or FillTypes entry.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_AntiPassBack);
			Parameters.Add(_ControlaLotacao);
			Parameters.Add((Int32)deleted);
			Parameters.Add(_ExternalID);
			Parameters.Add(_Lotacao);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_PermiteSaidaLotado);
			Parameters.Add(SetReference(_refAcessoZona));
			Parameters.Add(_refEstablecimento);
			Parameters.Add(_refParentLocalID);
			Parameters.Add(_refPontoAcessoSaidaAutomatica);
			Parameters.Add(_SaidaAutomatica);
			Parameters.Add(_TempoAcessoRepetido);
			Parameters.Add(_Tipo);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}


		/// <summary>
		/// Copies one result row into the fields by ordinal, so the select must return these 18
		/// columns in exactly this order. They are the 16 written columns plus ID at 4 and UPD at
		/// 16. A column moved in the query lands in the wrong field or fails the typed Get call.
		/// Returns true in every case.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_AntiPassBack = dr.GetBoolean(0);
			_ControlaLotacao = dr.GetBoolean(1);
			_deleted = (Deleteds)dr.GetInt32(2);
			_ExternalID = dr.GetString(3);
			_ID = dr.GetInt64(4);
			_Lotacao = dr.GetInt32(5);
			_Nome = dr.GetString(6);
			_PC = dr.GetInt64(7);
			_PermiteSaidaLotado = dr.GetBoolean(8);
			_refAcessoZona = dr.GetInt64(9);
			_refEstablecimento = dr.GetInt64(10);
			_refParentLocalID = dr.GetInt64(11);
			_refPontoAcessoSaidaAutomatica = dr.GetInt64(12);
			_SaidaAutomatica = dr.GetBoolean(13);
			_TempoAcessoRepetido = dr.GetInt32(14);
			_Tipo = dr.GetInt32(15);
			_UPD = dr.GetDateTime(16);
			_USR = dr.GetInt64(17);
			return true;
		}

		/// <summary>
		/// Names the 16 parameter slots. The name at index n describes the value
		/// FillParametersInsert adds at index n; for example, index 8 is refAcessoZona.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("AntiPassBack");
			propriedades.Add("ControlaLotacao");
			propriedades.Add("deleted");
			propriedades.Add("ExternalID");
			propriedades.Add("Lotacao");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("PermiteSaidaLotado");
			propriedades.Add("refAcessoZona");
			propriedades.Add("refEstablecimento");
			propriedades.Add("refParentLocalID");
			propriedades.Add("refPontoAcessoSaidaAutomatica");
			propriedades.Add("SaidaAutomatica");
			propriedades.Add("TempoAcessoRepetido");
			propriedades.Add("Tipo");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Gives the CLR type of each slot in the same order; for example, index 2 is Int32 for
		/// deleted and index 3 is String for ExternalID.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
		}
	}

	/// <summary>
	/// Classe base da coleção de objetos "AcessoLocal"
	/// </summary>
	[Serializable()]
	public abstract class tblAcessoLocalList<T> : DBEntityListBase<T, Sige3Database> where T : tblAcessoLocal
	{
		public tblAcessoLocalList(Sige3Database Database)
		 : base(Database)
		{
		}

		/// <summary>
		/// Fills the list through LoadFromSP, passing the named stored procedure and the zone
		/// reference as its single argument.
		/// </summary>
		public void SelectByrefAcessoZona(Int64 refAcessoZona)
		{
			LoadFromSP("tblAcessoLocal_SelectByrefAcessoZona", refAcessoZona);
		}

		public void SelectByExternalID(String EsternalID)
		{
			LoadFromSP("tblAcessoLocal_clist_SelectByExternalID", EsternalID);
		}

		public void SelectFilhosRowbyID(Int64 ID)
		{
			LoadFromSP("tblAcessoLocal_clist_SelectFilhosRowbyID", ID);
		}

		/// <summary>
		/// The only query here that passes no argument to its procedure.
		/// </summary>
		public void SelectLocalForGE()
		{
			LoadFromSP("tblAcessoLocal_clist_SelectLocalForGE");
		}

		public void SelectRowbyAcessoPonto(Int64 PontoID)
		{
			LoadFromSP("tblAcessoLocal_clist_SelectRowbyAcessoPonto", PontoID);
		}

		public void SelectRowbyEstablecimento(Int64 refEstablecimento)
		{
			LoadFromSP("tblAcessoLocal_clist_SelectRowbyEstablecimento", refEstablecimento);
		}

		public void SelectRowbyZona(Int64 Zona)
		{
			LoadFromSP("tblAcessoLocal_clist_SelectRowbyZona", Zona);
		}
	}
}
