/*
 * Maps one tblPIRegisto row, which holds refUtilizador, refPIInscricao and DataRegisto alongside
 * the shared deleted, UPD, USR and PC columns. The file also defines a list class that loads these
 * rows for a single inscription id through one of two stored procedures. Reads and writes follow
 * alphabetical column order, and update repeats the insert values with ID appended.
 */
namespace QuabeLor.Data.Sige3
{ 
	using System;
	using System.Collections.Generic;
	using System.Data;
         using System.Data.SqlClient;
         using System.Data.SqlTypes;
	
	[Serializable()]
	public abstract class tblPIRegisto : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;
		private Deleteds _deleted = default(Deleteds);
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private long _USR = 0;
		private long _PC = 0;
		private long _refUtilizador = 0;
		private long _refPIInscricao = 0;
		/// <summary>
		/// Starts at 1 January 1800; insert and update pass it through GetValidDateTime instead of
		/// sending it directly.
		/// </summary>
		private DateTime _DataRegisto = new DateTime(1800, 1, 1);

		public tblPIRegisto(Sige3Database Database) : base(Database)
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

		public virtual long refUtilizador
		{
			get
			{
				return _refUtilizador;
			}
			set
			{
				_refUtilizador = value;
			}
		}

		public virtual long refPIInscricao
		{
			get
			{
				return _refPIInscricao;
			}
			set
			{
				_refPIInscricao = value;
			}
		}

		public virtual DateTime DataRegisto
		{
			get
			{
				return _DataRegisto;
			}
			set
			{
				_DataRegisto = value;
			}
		}

		protected override void FillParametersInsert (List<object> Parameters)
		{
			// Parameter order is DataRegisto, deleted, PC, refPIInscricao, refUtilizador, USR,
			// which matches FillProperties name for name. refPIInscricao goes through
			// SetReference, while refUtilizador is sent raw.
			Parameters.Add(GetValidDateTime(_DataRegisto));
			Parameters.Add(this.deleted);
			// PC and USR come from the Database object, so whatever was assigned to the PC and USR
			// properties is ignored on write.
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(SetReference(_refPIInscricao));
			Parameters.Add(_refUtilizador);
			Parameters.Add(this.Database.GetUSR());
		}

		protected override void FillParametersUpdate (List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_DataRegisto));
			Parameters.Add(this.deleted);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(SetReference(_refPIInscricao));
			Parameters.Add(_refUtilizador);
			Parameters.Add(this.Database.GetUSR());
			// Only update appends ID, after the six shared values.
			Parameters.Add(this.ID);
		
		}

		protected override bool InitFromReader(IMioDataReader dr)
		{
		
			// Reads eight columns by index: the six written ones plus ID at index 2 and UPD at
			// index 6, all in alphabetical order of name.
			_DataRegisto = dr.GetDateTime(0);
			_deleted = (Deleteds)dr.GetInt32(1);
			_ID = dr.GetInt64(2);
			_PC = dr.GetInt64(3);
			_refPIInscricao = dr.GetInt64(4);
			_refUtilizador = dr.GetInt64(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
		
			return true;
		}

		protected override void FillProperties (List<string> propriedades)
		{
			propriedades.Add("DataRegisto");
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refPIInscricao");
			propriedades.Add("refUtilizador");
			propriedades.Add("USR");
		}

		protected override void FillTypes (List<Type> tipos)
		{
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}



	[Serializable()]
	public abstract class tblPIRegistoList<T> : DBEntityListBase<T, Sige3Database> where T : tblPIRegisto
	{
		public tblPIRegistoList(Sige3Database Database) : base(Database) {}

		/// <summary>
		/// Both selectors take one inscription id and differ only in the procedure they call.
		/// Whatever each procedure returns must match the eight column indexes read by
		/// InitFromReader.
		/// </summary>
		public void SelectByrefPIInscricao(long refPIInscricao)
		{
			LoadFromSP("tblPIRegisto_SelectByrefPIInscricao", refPIInscricao);
		}

		public void SelectRowByInscricao(long Inscricao)
		{
			LoadFromSP("tblPIRegisto_clist_SelectRowByInscricao", Inscricao);
		}
	}
}
