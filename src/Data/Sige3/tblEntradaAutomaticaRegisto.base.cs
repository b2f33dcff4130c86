/*
 * Maps one row of the automatic-entry log table onto an object. InitFromReader loads the fields
 * from a data reader by column position, and the two Fill...Parameters methods turn them back into
 * positional parameter lists. FillProperties and FillTypes describe the written columns by name
 * and by type. They use the same order and count as FillParametersInsert, so all three lists have
 * to be edited together. ID and UPD are only ever read, never written.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;
	using System.Data;

	[Serializable]
	public abstract class tblEntradaAutomaticaRegisto : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		/// <summary>
		/// Stays at 1 January 1800 until InitFromReader loads column 5. No insert or update list
		/// sends it.
		/// </summary>
		private DateTime _UPD = new DateTime(1800, 1, 1);

		/// <summary>
		/// Setting USR or PC does not change what gets written. Both parameter lists take
		/// Database.GetUSR() and Database.GetPC() instead of these fields.
		/// </summary>
		private long _USR = 0;

		private long _PC = 0;

		private Deleteds _deleted = Deleteds.NotDeleted;

		private DateTime _Data = new DateTime(1800, 1, 1);

		private long _refEntradaAutomatica = 0;

		public tblEntradaAutomaticaRegisto(Sige3Database Database) : base(Database)
		{
		}

		public override long ID
		{
			get {return _ID;}
			set {_ID = value;}
		}

		public virtual DateTime UPD
		{
			get {return _UPD;}
			set {_UPD = value;}
		}

		public virtual long USR
		{
			get {return _USR;}
			set {_USR = value;}
		}

		public virtual long PC
		{
			get {return _PC;}
			set {_PC = value;}
		}

		public override Deleteds deleted
		{
			get {return _deleted;}
			set {_deleted = value;}
		}

		public virtual DateTime Data
		{
			get {return _Data;}
			set {_Data = value;}
		}

		public virtual long refEntradaAutomatica
		{
			get {return _refEntradaAutomatica;}
			set {_refEntradaAutomatica = value;}
		}

		protected override void FillParametersInsert(List<object> Parameters)
		{
			// Data is passed through GetValidDateTime. refEntradaAutomatica, further down, is sent
			// as stored without SetReference.
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refEntradaAutomatica);
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refEntradaAutomatica);
			Parameters.Add(Database.GetUSR());
			// The update sends the same five values as the insert, with ID appended as the sixth,
			// so the update procedure's parameter order must match.
			Parameters.Add(ID);
		}

		protected override Boolean InitFromReader(IMioDataReader dr)
		{
			_Data = dr.GetDateTime(0);
			// The stored integer is cast directly to Deleteds, and C# does not check that the
			// value names a defined member.
			_deleted = (Deleteds) dr.GetInt32(1);
			_ID = (long)dr.GetInt64(2);
			_PC = (long)dr.GetInt64(3);
			_refEntradaAutomatica = (long)dr.GetInt64(4);
			_UPD = dr.GetDateTime(5);
			_USR = (long)dr.GetInt64(6);
			return true;
		}
		
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Data");
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refEntradaAutomatica");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}
}
