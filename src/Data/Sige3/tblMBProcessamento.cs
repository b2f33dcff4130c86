/*
 * Maps one tblMBProcessamento row (DataInicio, DataFim, TipoProcessamento, NomeFicheiro and
 * Resultado, plus the ID, deleted flag and audit columns the other tables share). The DBEntityBase
 * hooks build positional insert and update lists, matching name and type lists, and an ordinal
 * reader. Unlike the header and trailer classes, it passes no value through SetReference.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;
	
	[Serializable]
	public abstract class tblMBProcessamento : DBEntityBase<Sige3Database>
	{
		#region Fields
		private long _ID = 0;
		private Deleteds _deleted = (Deleteds)0;
		private System.DateTime _UPD = new System.DateTime(1800, 01, 01);
		private long _USR = 0;
		private long _PC = 0;
		/// <summary>
		/// Both dates start at 1800-01-01 and pass through GetValidDateTime before an insert or
		/// update.
		/// </summary>
		private System.DateTime _DataInicio = new System.DateTime(1800, 01, 01);
		private System.DateTime _DataFim = new System.DateTime(1800, 01, 01);
		private Int32 _TipoProcessamento = 0;
		private string _NomeFicheiro = "";
		private Int32 _Resultado = 0;
		#endregion
		public tblMBProcessamento(Sige3Database Database) : base(Database)
		{
		}
		
		#region Methods
		/// <summary>
		/// Builds eight insert values. DataFim comes before DataInicio here and in every other
		/// list, so slot 0 is DataFim, a DateTime, everywhere.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_DataFim));
			Parameters.Add(GetValidDateTime(_DataInicio));
			Parameters.Add((int)this.deleted);
			Parameters.Add(_NomeFicheiro);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Resultado);
			Parameters.Add(_TipoProcessamento);
			Parameters.Add(Database.GetUSR());
		}
		
		/// <summary>
		/// Sends the same eight values, then ID as the ninth.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_DataFim));
			Parameters.Add(GetValidDateTime(_DataInicio));
			Parameters.Add((int)this.deleted);
			Parameters.Add(_NomeFicheiro);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Resultado);
			Parameters.Add(_TipoProcessamento);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}
		
		/// <summary>
		/// Reads 10 columns, adding ID at ordinal 3 and UPD at ordinal 8 to the eight parameter
		/// columns; Resultado is ordinal 6 although it is parameter slot 5.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_DataFim = dr.GetDateTime(0);
			_DataInicio = dr.GetDateTime(1);
			_deleted = (Deleteds)dr.GetInt32(2);
			_ID = dr.GetInt64(3);
			_NomeFicheiro = dr.GetString(4);
			_PC = dr.GetInt64(5);
			_Resultado = dr.GetInt32(6);
			_TipoProcessamento = dr.GetInt32(7);
			_UPD = dr.GetDateTime(8);
			_USR = dr.GetInt64(9);
			return true;
		}
		
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("DataFim");
			propriedades.Add("DataInicio");
			propriedades.Add("deleted");
			propriedades.Add("NomeFicheiro");
			propriedades.Add("PC");
			propriedades.Add("Resultado");
			propriedades.Add("TipoProcessamento");
			propriedades.Add("USR");
		}
		
		/// <summary>
		/// One type per name in FillProperties; index 4 is long for PC.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(System.DateTime));
			tipos.Add(typeof(System.DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
		}
		#endregion
		#region Properties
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
		
		public virtual System.DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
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
		
		public virtual System.DateTime DataInicio
		{
			get { return _DataInicio; }
			set { _DataInicio = value; }
		}
		
		public virtual System.DateTime DataFim
		{
			get { return _DataFim; }
			set { _DataFim = value; }
		}
		
		public virtual Int32 TipoProcessamento
		{
			get { return _TipoProcessamento; }
			set { _TipoProcessamento = value; }
		}
		
		public virtual string NomeFicheiro
		{
			get { return _NomeFicheiro; }
			set { _NomeFicheiro = value; }
		}
		
		public virtual Int32 Resultado
		{
			get { return _Resultado; }
			set { _Resultado = value; }
		}
		#endregion
	}
}
