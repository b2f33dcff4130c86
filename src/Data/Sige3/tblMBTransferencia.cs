/*
 * Base entity for one table row with six fields. InitFromReader fills them by column position, and
 * the Fill methods give the ordered parameter values, names and types for insert and update. UPD
 * is only read and never written back.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3 {
	[Serializable]
	public abstract class tblMBTransferencia : DBEntityBase<Sige3Database> {
	public tblMBTransferencia(Sige3Database Database) : base(Database) { }

	private long _MovimentoID = 0;
	private long _ID = 0;
	private Deleteds _deleted = Deleteds.NotDeleted;
	/// <summary>
	/// Holds 1 Jan 1800 until InitFromReader overwrites it.
	/// </summary>
	private DateTime _UPD = new DateTime(1800,1,1);
	private long _USR = 0;
	private long _PC = 0;

	public virtual long MovimentoID {
		get { return _MovimentoID; }
		set { _MovimentoID = value; }
	}

	public override long ID {
		get { return _ID; }
		set { _ID = value; }
	}

	public override Deleteds deleted {
		get { return _deleted; }
		set { _deleted = value; }
	}

	public virtual DateTime UPD {
		get { return _UPD; }
		set { _UPD = value; }
	}

	public virtual long USR {
		get { return _USR; }
		set { _USR = value; }
	}

	public virtual long PC {
		get { return _PC; }
		set { _PC = value; }
	}

	protected override void FillParametersInsert(List<Object> Parameters){
		Parameters.Add(deleted);
		Parameters.Add(_MovimentoID);
		// PC and USR are taken from Database when saving, not from _PC and _USR, so setting those
		// properties does not change what is written.
		Parameters.Add(Database.GetPC());
		Parameters.Add(Database.GetUSR());
	}

	protected override void FillParametersUpdate(List<Object> Parameters){
		Parameters.Add(deleted);
		Parameters.Add(_MovimentoID);
		Parameters.Add(Database.GetPC());
		Parameters.Add(Database.GetUSR());
		// ID comes last, so update passes one more value than insert.
		Parameters.Add(ID);
	}

	protected override bool InitFromReader(IMioDataReader dr) {
		// The query's columns must come in this order: deleted (Int32), ID, MovimentoID, PC, UPD,
		// USR.
		_deleted = (Deleteds)dr.GetInt32(0);
		_ID = dr.GetInt64(1);
		_MovimentoID = dr.GetInt64(2);
		_PC = dr.GetInt64(3);
		_UPD = dr.GetDateTime(4);
		_USR = dr.GetInt64(5);
		return true;
	}

	/// <summary>
	/// These names and FillTypes line up one-to-one with the four insert values.
	/// </summary>
	protected override void FillProperties(List<String> propriedades) {
		propriedades.Add("deleted");
		propriedades.Add("MovimentoID");
		propriedades.Add("PC");
		propriedades.Add("USR");
	}

	protected override void FillTypes(List<Type> tipos) {
		tipos.Add(typeof(Int32));
		tipos.Add(typeof(Int64));
		tipos.Add(typeof(Int64));
		tipos.Add(typeof(Int64));
	}
}

}
