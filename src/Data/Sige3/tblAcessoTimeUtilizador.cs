/*
 * Represents one tblAcessoTimeUtilizador row and maps it to stored-procedure parameters and reader
 * columns for DBEntityBase. All the lists follow property-name order, ignoring case, from DataFim
 * to USR. The insert and update parameters, FillProperties and FillTypes match index for index.
 * The reader also includes ID at position 3 and upd at position 11.
 */
namespace QuabeLor.Data.Sige3 
{
	using System;
	using System.Data;
	using System.Collections.Generic;
	using QuabeLor.Strings;
	
	[Serializable]
	public abstract class tblAcessoTimeUtilizador : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		/// <summary>
		/// The update timestamp here is named upd, in lowercase, unlike the UPD property of the
		/// other entities. It is only filled from the reader.
		/// </summary>
		private DateTime _upd = new DateTime(1800,1,1);
		private long _USR = 0;
		private long _PC = 0;
		private long _refAcessoRegra = 0;
		private long _refutilizador = 0;
		private int _Quantidade = 0;
		private DateTime _DataInicio = new DateTime(1800,1,1);
		private DateTime _DataFim = new DateTime(1800,1,1);
		private int _QuantidadeActual = 0;
		private int _Tipo = 0;
		private int _Ordem = 0;
		
		
		public tblAcessoTimeUtilizador(Sige3Database Database) : base(Database) {}
		
		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}
		public virtual DateTime upd
		{
			get { return _upd; }
			set { _upd = value; }
		}
		public virtual long USR
		{
			get { return _USR; }
			set { _USR = value; }
		}
		public virtual long PC
		{
			get { return _PC; }
			set { _PC = value; }
		}
		public virtual long refAcessoRegra
		{
			get { return _refAcessoRegra; }
			set { _refAcessoRegra = value; }
		}
		public virtual long refutilizador
		{
			get { return _refutilizador; }
			set { _refutilizador = value; }
		}
		public virtual int Quantidade
		{
			get { return _Quantidade; }
			set { _Quantidade = value; }
		}
		public virtual DateTime DataInicio
		{
			get { return _DataInicio; }
			set { _DataInicio = value; }
		}
		public virtual DateTime DataFim
		{
			get { return _DataFim; }
			set { _DataFim = value; }
		}
		public virtual int QuantidadeActual
		{
			get { return _QuantidadeActual; }
			set { _QuantidadeActual = value; }
		}
		public virtual int Tipo
		{
			get { return _Tipo; }
			set { _Tipo = value; }
		}
		public virtual int Ordem
		{
			get { return _Ordem; }
			set { _Ordem = value; }
		}
		
		/// <summary>
		/// The two reference ids go through SetReference, while DataFim and DataInicio go through
		/// GetValidDateTime. PC and USR come from the Database, not from the fields.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(this._DataFim));
			Parameters.Add(GetValidDateTime(this._DataInicio));
			Parameters.Add(this.deleted);
			Parameters.Add(this._Ordem);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this._Quantidade);
			Parameters.Add(this._QuantidadeActual);
			Parameters.Add(SetReference(this._refAcessoRegra));
			Parameters.Add(SetReference(this._refutilizador));
			Parameters.Add(this._Tipo);
			Parameters.Add(this.Database.GetUSR());
		}
		
		/// <summary>
		/// Same parameters as insert, followed by ID as the last argument for the update procedure.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(this._DataFim));
			Parameters.Add(GetValidDateTime(this._DataInicio));
			Parameters.Add(this.deleted);
			Parameters.Add(this._Ordem);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this._Quantidade);
			Parameters.Add(this._QuantidadeActual);
			Parameters.Add(SetReference(this._refAcessoRegra));
			Parameters.Add(SetReference(this._refutilizador));
			Parameters.Add(this._Tipo);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this.ID);
		}
		
		/// <summary>
		/// Reads columns 0 to 12 by position. The select procedure must return DataFim first and
		/// USR last. The values of deleted, at column 2, arrive as Int32 and are cast to Deleteds.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_DataFim = dr.GetDateTime(0);
			_DataInicio = dr.GetDateTime(1);
			_deleted = (Deleteds)dr.GetInt32(2);
			_ID = dr.GetInt64(3);
			_Ordem = dr.GetInt32(4);
			_PC = dr.GetInt64(5);
			_Quantidade = dr.GetInt32(6);
			_QuantidadeActual = dr.GetInt32(7);
			_refAcessoRegra = dr.GetInt64(8);
			_refutilizador = dr.GetInt64(9);
			_Tipo = dr.GetInt32(10);
			_upd = dr.GetDateTime(11);
			_USR = dr.GetInt64(12);
			return true;
		}
		
		/// <summary>
		/// Lists the 11 saved properties in the same order as the insert parameters; ID and upd are
		/// absent.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("DataFim");
			propriedades.Add("DataInicio");
			propriedades.Add("deleted");
			propriedades.Add("Ordem");
			propriedades.Add("PC");
			propriedades.Add("Quantidade");
			propriedades.Add("QuantidadeActual");
			propriedades.Add("refAcessoRegra");
			propriedades.Add("refutilizador");
			propriedades.Add("Tipo");
			propriedades.Add("USR");
		}
		
		/// <summary>
		/// Index-for-index types for FillProperties. For example, index 4 (PC) is long and indexes
		/// 5 and 6 (the two quantities) are int.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
		}
	}
}
