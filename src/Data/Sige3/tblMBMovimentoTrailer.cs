/*
 * Maps one tblMBMovimentoTrailer row onto fields and exposes it through the same five DBEntityBase
 * hooks as the header class: positional insert and update parameter lists, a name list, a type
 * list, and an ordinal reader. It carries the same refMBProcessamento column as
 * tblMBMovimentoHeader, and the list classes for the header, the movements and the trailer all
 * select by that value.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;
	
	[Serializable]
	public abstract class tblMBMovimentoTrailer : DBEntityBase<Sige3Database>
	{
		#region Fields
		private long _ID = 0;
		private Deleteds _deleted = (Deleteds)0;
		private System.DateTime _UPD = new System.DateTime(1800, 01, 01);
		private long _USR = 0;
		private long _PC = 0;
		private string _TipoRegisto = "";
		/// <summary>
		/// NumeroRegistos is a long, while the amounts below are decimal; new System.Decimal() is
		/// 0m, so all three amounts start at zero.
		/// </summary>
		private long _NumeroRegistos = 0;
		private decimal _MontanteTotal = new System.Decimal();
		private decimal _TotalTarifacao = new System.Decimal();
		private decimal _IVA = new System.Decimal();
		private long _refMBProcessamento = 0;
		#endregion
		public tblMBMovimentoTrailer(Sige3Database Database) : base(Database)
		{
		}
		
		#region Methods
		/// <summary>
		/// Builds nine insert values by position, matching the nine names and types; slot 1 is IVA,
		/// a decimal, in all three lists. ID and UPD are not sent, and PC and USR come from
		/// Database, not from _PC and _USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)this.deleted);
			Parameters.Add(_IVA);
			Parameters.Add(_MontanteTotal);
			Parameters.Add(_NumeroRegistos);
			Parameters.Add(Database.GetPC());
			// refMBProcessamento passes through SetReference, as it does in the header class.
			Parameters.Add(this.SetReference(_refMBProcessamento));
			Parameters.Add(_TipoRegisto);
			Parameters.Add(_TotalTarifacao);
			Parameters.Add(Database.GetUSR());
		}
		
		/// <summary>
		/// Sends the nine values in insert order, plus ID as the tenth.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)this.deleted);
			Parameters.Add(_IVA);
			Parameters.Add(_MontanteTotal);
			Parameters.Add(_NumeroRegistos);
			Parameters.Add(Database.GetPC());
			Parameters.Add(this.SetReference(_refMBProcessamento));
			Parameters.Add(_TipoRegisto);
			Parameters.Add(_TotalTarifacao);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}
		
		/// <summary>
		/// Reads 11 columns: the nine parameter columns plus ID at ordinal 1 and UPD at ordinal 9.
		/// Ordinals therefore do not line up with parameter slots; IVA is slot 1 but ordinal 2.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_IVA = dr.GetDecimal(2);
			_MontanteTotal = dr.GetDecimal(3);
			_NumeroRegistos = dr.GetInt64(4);
			_PC = dr.GetInt64(5);
			_refMBProcessamento = dr.GetInt64(6);
			_TipoRegisto = dr.GetString(7);
			_TotalTarifacao = dr.GetDecimal(8);
			_UPD = dr.GetDateTime(9);
			_USR = dr.GetInt64(10);
			return true;
		}
		
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("IVA");
			propriedades.Add("MontanteTotal");
			propriedades.Add("NumeroRegistos");
			propriedades.Add("PC");
			propriedades.Add("refMBProcessamento");
			propriedades.Add("TipoRegisto");
			propriedades.Add("TotalTarifacao");
			propriedades.Add("USR");
		}
		
		/// <summary>
		/// Types for the nine names in FillProperties, index for index.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
			tipos.Add(typeof(decimal));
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
		
		public virtual string TipoRegisto
		{
			get { return _TipoRegisto; }
			set { _TipoRegisto = value; }
		}
		
		public virtual long NumeroRegistos
		{
			get { return _NumeroRegistos; }
			set { _NumeroRegistos = value; }
		}
		
		public virtual decimal MontanteTotal
		{
			get { return _MontanteTotal; }
			set { _MontanteTotal = value; }
		}
		
		public virtual decimal TotalTarifacao
		{
			get { return _TotalTarifacao; }
			set { _TotalTarifacao = value; }
		}
		
		public virtual decimal IVA
		{
			get { return _IVA; }
			set { _IVA = value; }
		}
		
		public virtual long refMBProcessamento
		{
			get { return _refMBProcessamento; }
			set { _refMBProcessamento = value; }
		}
		#endregion
	}
}
