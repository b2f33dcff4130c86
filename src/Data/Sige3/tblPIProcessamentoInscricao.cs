/*
 * Maps one row linking a processing run to an inscription. InitFromReader fills the fields from a
 * reader row by column index, and FillParametersInsert and FillParametersUpdate build the
 * positional argument lists that write the row. Every one of these lists follows alphabetical
 * order of the column names, so a new column must go into the same slot in the reader indexes,
 * both parameter lists, FillProperties and FillTypes.
 */
namespace QuabeLor.Data.Sige3
{ 
	using System;
	using System.Collections.Generic;
	using System.Data;
         using System.Data.SqlClient;
         using System.Data.SqlTypes;
	
	[Serializable()]
	public abstract class tblPIProcessamentoInscricao : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;
		private Deleteds _deleted = default(Deleteds);
		/// <summary>
		/// Starts at 1 January 1800 and is set only by InitFromReader; neither parameter list sends
		/// it.
		/// </summary>
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private long _USR = 0;
		private long _PC = 0;
		private long _refPIProcessamento = 0;
		private long _refPInscricao = 0;

		public tblPIProcessamentoInscricao(Sige3Database Database) : base(Database)
		{
		
		}

		public override long ID
		{
			get
			{
				return _ID;
			}
			set
			{
				_ID = value;
			}
		}

		public override Deleteds deleted
		{
			get
			{
				return _deleted;
			}
			set
			{
				_deleted = value;
			}
		}

		public virtual DateTime UPD
		{
			get
			{
				return _UPD;
			}
			set
			{
				_UPD = value;
			}
		}

		public virtual long USR
		{
			get
			{
				return _USR;
			}
			set
			{
				_USR = value;
			}
		}

		public virtual long PC
		{
			get
			{
				return _PC;
			}
			set
			{
				_PC = value;
			}
		}

		public virtual long refPIProcessamento
		{
			get
			{
				return _refPIProcessamento;
			}
			set
			{
				_refPIProcessamento = value;
			}
		}

		public virtual long refPInscricao
		{
			get
			{
				return _refPInscricao;
			}
			set
			{
				_refPInscricao = value;
			}
		}

		protected override void FillParametersInsert (List<object> Parameters)
		{
			Parameters.Add(this.deleted);
			// PC and USR are taken from the Database object, not from _PC and _USR, so values
			// assigned through those properties are never written.
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_refPInscricao);
			// Only refPIProcessamento is passed through SetReference; refPInscricao is sent as the
			// raw long.
			Parameters.Add(SetReference(_refPIProcessamento));
			Parameters.Add(this.Database.GetUSR());
		}

		protected override void FillParametersUpdate (List<object> Parameters)
		{
			Parameters.Add(this.deleted);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_refPInscricao);
			Parameters.Add(SetReference(_refPIProcessamento));
			Parameters.Add(this.Database.GetUSR());
			// Update sends the same five values as insert, then appends ID as the last argument.
			Parameters.Add(this.ID);
		
		}

		protected override bool InitFromReader(IMioDataReader dr)
		{
		
			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_PC = dr.GetInt64(2);
			_refPInscricao = dr.GetInt64(3);
			_refPIProcessamento = dr.GetInt64(4);
			_UPD = dr.GetDateTime(5);
			_USR = dr.GetInt64(6);
		
			return true;
		}

		protected override void FillProperties (List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refPInscricao");
			propriedades.Add("refPIProcessamento");
			propriedades.Add("USR");
		}

		protected override void FillTypes (List<Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}
}
