/*
 * Maps one tblMBMovimentoHeader row to an object for the Sige3 database: each column has a private
 * field with a default, a virtual property, and a position in the lists that the
 * DBEntityBase<Sige3Database> hooks fill. The insert parameters, update parameters, property names
 * and column types are positional lists kept in one shared sequence, while InitFromReader reads
 * result columns by ordinal. The class is abstract, so a concrete subclass supplies the instance,
 * and tblMBMovimentoHeaderList<T> loads such subclasses through stored procedures.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;
	
	[Serializable]
	public abstract class tblMBMovimentoHeader : DBEntityBase<Sige3Database>
	{
		#region Fields
		/// <summary>
		/// Only InitFromReader fills this, from ordinal 5; the insert list does not pass it as a
		/// parameter.
		/// </summary>
		private long _ID = 0;
		private Deleteds _deleted = (Deleteds)0;
		/// <summary>
		/// Dates start at 1800-01-01; UPD is never sent in either parameter list and is only read
		/// from ordinal 16.
		/// </summary>
		private System.DateTime _UPD = new System.DateTime(1800, 01, 01);
		/// <summary>
		/// _USR and _PC are only filled by InitFromReader; both parameter lists send
		/// Database.GetUSR() and Database.GetPC() instead, so values set through the USR and PC
		/// properties are not written.
		/// </summary>
		private long _USR = 0;
		private long _PC = 0;
		/// <summary>
		/// String fields start empty, not null.
		/// </summary>
		private string _TipoRegisto = "";
		private string _TipoFicheiro = "";
		private Int32 _IDInstituicaoOrigem = 0;
		private Int32 _IDInstituicaoDestino = 0;
		private System.DateTime _FicheiroData = new System.DateTime(1800, 01, 01);
		private Int32 _FicheiroSequencia = 0;
		private string _IDFicheiro = "";
		private string _IDUltimoFicheiro = "";
		private Int32 _Entidade = 0;
		private Int32 _CodigoMoeda = 0;
		private Int32 _TaxaIVA = 0;
		private Int32 _IdentificacaoLog = 0;
		private long _refMBProcessamento = 0;
		#endregion
		public tblMBMovimentoHeader(Sige3Database Database) : base(Database)
		{
		}
		
		#region Methods
		/// <summary>
		/// Builds the 16 insert values by position, in the same sequence as FillProperties and
		/// FillTypes; for example, slot 11 is refMBProcessamento, a long, in all three lists. ID
		/// and UPD are absent, and the PC and USR values come from Database rather than from the
		/// fields.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(_CodigoMoeda);
			// The Deleteds flag is sent as its integer value, mirroring the GetInt32 read in
			// InitFromReader.
			Parameters.Add((int)this.deleted);
			Parameters.Add(_Entidade);
			Parameters.Add(GetValidDateTime(_FicheiroData));
			Parameters.Add(_FicheiroSequencia);
			Parameters.Add(_IdentificacaoLog);
			Parameters.Add(_IDFicheiro);
			Parameters.Add(_IDInstituicaoDestino);
			Parameters.Add(_IDInstituicaoOrigem);
			Parameters.Add(_IDUltimoFicheiro);
			Parameters.Add(Database.GetPC());
			// This reference goes through SetReference instead of being sent raw like the other
			// integer columns.
			Parameters.Add(this.SetReference(_refMBProcessamento));
			Parameters.Add(_TaxaIVA);
			Parameters.Add(_TipoFicheiro);
			Parameters.Add(_TipoRegisto);
			Parameters.Add(Database.GetUSR());
		}
		
		/// <summary>
		/// Sends the same 16 values as the insert in the same order, then appends ID as the 17th,
		/// so a change to one list has to be made to the other as well.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_CodigoMoeda);
			Parameters.Add((int)this.deleted);
			Parameters.Add(_Entidade);
			Parameters.Add(GetValidDateTime(_FicheiroData));
			Parameters.Add(_FicheiroSequencia);
			Parameters.Add(_IdentificacaoLog);
			Parameters.Add(_IDFicheiro);
			Parameters.Add(_IDInstituicaoDestino);
			Parameters.Add(_IDInstituicaoOrigem);
			Parameters.Add(_IDUltimoFicheiro);
			Parameters.Add(Database.GetPC());
			Parameters.Add(this.SetReference(_refMBProcessamento));
			Parameters.Add(_TaxaIVA);
			Parameters.Add(_TipoFicheiro);
			Parameters.Add(_TipoRegisto);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}
		
		/// <summary>
		/// Reads 18 columns by ordinal, two more than the parameter lists because ID (ordinal 5)
		/// and UPD (ordinal 16) are included; a reordered result set would put values into the
		/// wrong fields. It returns true unconditionally.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_CodigoMoeda = dr.GetInt32(0);
			_deleted = (Deleteds)dr.GetInt32(1);
			_Entidade = dr.GetInt32(2);
			_FicheiroData = dr.GetDateTime(3);
			_FicheiroSequencia = dr.GetInt32(4);
			_ID = dr.GetInt64(5);
			_IdentificacaoLog = dr.GetInt32(6);
			_IDFicheiro = dr.GetString(7);
			_IDInstituicaoDestino = dr.GetInt32(8);
			_IDInstituicaoOrigem = dr.GetInt32(9);
			_IDUltimoFicheiro = dr.GetString(10);
			_PC = dr.GetInt64(11);
			_refMBProcessamento = dr.GetInt64(12);
			_TaxaIVA = dr.GetInt32(13);
			_TipoFicheiro = dr.GetString(14);
			_TipoRegisto = dr.GetString(15);
			_UPD = dr.GetDateTime(16);
			_USR = dr.GetInt64(17);
			return true;
		}
		
		/// <summary>
		/// Names the 16 columns in insert-parameter order; PC and USR are listed even though their
		/// values come from Database.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("CodigoMoeda");
			propriedades.Add("deleted");
			propriedades.Add("Entidade");
			propriedades.Add("FicheiroData");
			propriedades.Add("FicheiroSequencia");
			propriedades.Add("IdentificacaoLog");
			propriedades.Add("IDFicheiro");
			propriedades.Add("IDInstituicaoDestino");
			propriedades.Add("IDInstituicaoOrigem");
			propriedades.Add("IDUltimoFicheiro");
			propriedades.Add("PC");
			propriedades.Add("refMBProcessamento");
			propriedades.Add("TaxaIVA");
			propriedades.Add("TipoFicheiro");
			propriedades.Add("TipoRegisto");
			propriedades.Add("USR");
		}
		
		/// <summary>
		/// One type per name in FillProperties, by position: index 3 is DateTime for FicheiroData
		/// and index 10 is long for PC.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(System.DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
		}
		#endregion
		#region Properties
		/// <summary>
		/// The update list appends this value last, after all the column values.
		/// </summary>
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
		
		public virtual string TipoRegisto
		{
			get { return _TipoRegisto; }
			set { _TipoRegisto = value; }
		}
		
		public virtual string TipoFicheiro
		{
			get { return _TipoFicheiro; }
			set { _TipoFicheiro = value; }
		}
		
		public virtual Int32 IDInstituicaoOrigem
		{
			get { return _IDInstituicaoOrigem; }
			set { _IDInstituicaoOrigem = value; }
		}
		
		public virtual Int32 IDInstituicaoDestino
		{
			get { return _IDInstituicaoDestino; }
			set { _IDInstituicaoDestino = value; }
		}
		
		public virtual System.DateTime FicheiroData
		{
			get { return _FicheiroData; }
			set { _FicheiroData = value; }
		}
		
		public virtual Int32 FicheiroSequencia
		{
			get { return _FicheiroSequencia; }
			set { _FicheiroSequencia = value; }
		}
		
		public virtual string IDFicheiro
		{
			get { return _IDFicheiro; }
			set { _IDFicheiro = value; }
		}
		
		public virtual string IDUltimoFicheiro
		{
			get { return _IDUltimoFicheiro; }
			set { _IDUltimoFicheiro = value; }
		}
		
		public virtual Int32 Entidade
		{
			get { return _Entidade; }
			set { _Entidade = value; }
		}
		
		public virtual Int32 CodigoMoeda
		{
			get { return _CodigoMoeda; }
			set { _CodigoMoeda = value; }
		}
		
		public virtual Int32 TaxaIVA
		{
			get { return _TaxaIVA; }
			set { _TaxaIVA = value; }
		}
		
		public virtual Int32 IdentificacaoLog
		{
			get { return _IdentificacaoLog; }
			set { _IdentificacaoLog = value; }
		}
		
		public virtual long refMBProcessamento
		{
			get { return _refMBProcessamento; }
			set { _refMBProcessamento = value; }
		}
		#endregion
	}
}
