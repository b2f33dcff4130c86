/*
 * Maps one tblUtilizadorFiliacao row, holding contact and identity details in Pai and Mae pairs,
 * to fields and back for DBEntityBase. The insert and update builders emit positional argument
 * lists, and InitFromReader copies a result row by column index. FillProperties and FillTypes give
 * the names and types of the written values. Parameter and name lists follow case-insensitive
 * alphabetical order, with Mae before Pai. The reader also interleaves ID and UPD, so its indices
 * differ from the parameter positions, and any new column must be added in its sorted place in all
 * five methods.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using BusinessLayer;

namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public  abstract class tblUtilizadorFiliacao : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;
		/// <summary>
		/// String fields start as empty strings, not null, so a value never set is written as an
		/// empty string.
		/// </summary>
		private string _Pai = "";
		private string _Mae = "";
		private string _TelefonePai = "";
		private string _TelefoneMae = "";
		private string _TelemovelPai = "";
		private string _TelemovelMae = "";
		private string _LocalidadePai = "";
		private string _LocalidadeMae = "";
		private string _MoradaPai = "";
		private string _MoradaMae = "";
		private string _CodigoPostalPai = "";
		private string _CodigoPostalMae = "";
		private string _TelTrabalhoPai = "";
		private string _TelTrabalhoMae = "";
		private string _EmailPai = "";
		private string _EmailMae = "";
		/// <summary>
		/// 1800-01-01 is the default until a row is read.
		/// </summary>
		private DateTime _UPD = new DateTime(1800,1,1);
		private long _USR = 0;
		private long _PC = 0;
		private Deleteds _deleted = 0;
		private string _NIFPai = "";
		private string _NIFMae = "";
		private long _refUtilizador = 0;
		public tblUtilizadorFiliacao(Sige3Database Database)
			: 
			base(Database)
		{
		}
		public override long ID { get {return (long) _ID;} set {_ID = (long) value;} }
		public virtual string Pai { get {return _Pai;} set {_Pai = value;} }
		public virtual string Mae { get {return _Mae;} set {_Mae = value;} }
		public virtual string TelefonePai { get {return _TelefonePai;} set {_TelefonePai = value;} }
		public virtual string TelefoneMae { get {return _TelefoneMae;} set {_TelefoneMae = value;} }
		public virtual string TelemovelPai { get {return _TelemovelPai;} set {_TelemovelPai = value;} }
		public virtual string TelemovelMae { get {return _TelemovelMae;} set {_TelemovelMae = value;} }
		public virtual string LocalidadePai { get {return _LocalidadePai;} set {_LocalidadePai = value;} }
		public virtual string LocalidadeMae { get {return _LocalidadeMae;} set {_LocalidadeMae = value;} }
		public virtual string MoradaPai { get {return _MoradaPai;} set {_MoradaPai = value;} }
		public virtual string MoradaMae { get {return _MoradaMae;} set {_MoradaMae = value;} }
		public virtual string CodigoPostalPai { get {return _CodigoPostalPai;} set {_CodigoPostalPai = value;} }
		public virtual string CodigoPostalMae { get {return _CodigoPostalMae;} set {_CodigoPostalMae = value;} }
		public virtual string TelTrabalhoPai { get {return _TelTrabalhoPai;} set {_TelTrabalhoPai = value;} }
		public virtual string TelTrabalhoMae { get {return _TelTrabalhoMae;} set {_TelTrabalhoMae = value;} }
		public virtual string EmailPai { get {return _EmailPai;} set {_EmailPai = value;} }
		public virtual string EmailMae { get {return _EmailMae;} set {_EmailMae = value;} }
		public virtual DateTime UPD { get {return _UPD;} set {_UPD = value;} }
		public virtual long USR { get {return _USR;} set {_USR = value;} }
		public virtual long PC { get {return _PC;} set {_PC = value;} }
		public override Deleteds deleted { get {return (Deleteds) _deleted;} set {_deleted = (Deleteds) value;} }
		public virtual string NIFPai { get {return _NIFPai;} set {_NIFPai = value;} }
		public virtual string NIFMae { get {return _NIFMae;} set {_NIFMae = value;} }
		public virtual long refUtilizador { get {return _refUtilizador;} set {_refUtilizador = value;} }
		/// <summary>
		/// Builds 22 values. Tracing the order: index 0 is CodigoPostalMae, index 2 is deleted as
		/// int, index 13 is PC, index 14 is refUtilizador and index 21 is USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(_CodigoPostalMae);
			Parameters.Add(_CodigoPostalPai);
			Parameters.Add((int) deleted);
			Parameters.Add(_EmailMae);
			Parameters.Add(_EmailPai);
			Parameters.Add(_LocalidadeMae);
			Parameters.Add(_LocalidadePai);
			Parameters.Add(_Mae);
			Parameters.Add(_MoradaMae);
			Parameters.Add(_MoradaPai);
			Parameters.Add(_NIFMae);
			Parameters.Add(_NIFPai);
			Parameters.Add(_Pai);
			// PC and USR are taken from the Database, not from the PC and USR properties.
			Parameters.Add(this.Database.GetPC());
			// The only reference column, passed through SetReference rather than as a raw long.
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(_TelefoneMae);
			Parameters.Add(_TelefonePai);
			Parameters.Add(_TelemovelMae);
			Parameters.Add(_TelemovelPai);
			Parameters.Add(_TelTrabalhoMae);
			Parameters.Add(_TelTrabalhoPai);
			Parameters.Add(this.Database.GetUSR());
		}
		/// <summary>
		/// Same 22 values as the insert list, followed by ID at index 22, for 23 arguments.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_CodigoPostalMae);
			Parameters.Add(_CodigoPostalPai);
			Parameters.Add((int) deleted);
			Parameters.Add(_EmailMae);
			Parameters.Add(_EmailPai);
			Parameters.Add(_LocalidadeMae);
			Parameters.Add(_LocalidadePai);
			Parameters.Add(_Mae);
			Parameters.Add(_MoradaMae);
			Parameters.Add(_MoradaPai);
			Parameters.Add(_NIFMae);
			Parameters.Add(_NIFPai);
			Parameters.Add(_Pai);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(_TelefoneMae);
			Parameters.Add(_TelefonePai);
			Parameters.Add(_TelemovelMae);
			Parameters.Add(_TelemovelPai);
			Parameters.Add(_TelTrabalhoMae);
			Parameters.Add(_TelTrabalhoPai);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(ID);
		}
		/// <summary>
		/// Reads 24 columns, because ID and UPD also sit in their sorted places. That shifts
		/// indices against the parameter list: LocalidadeMae is parameter 5 but reader column 6,
		/// and USR is parameter 21 but column 23. It always returns true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
				_CodigoPostalMae = dr.GetString(0);
				_CodigoPostalPai = dr.GetString(1);
				_deleted = (Deleteds) dr.GetInt32(2);
				_EmailMae = dr.GetString(3);
				_EmailPai = dr.GetString(4);
				// ID sits between EmailPai and LocalidadeMae, following the alphabetical rule.
				_ID = dr.GetInt64(5);
				_LocalidadeMae = dr.GetString(6);
				_LocalidadePai = dr.GetString(7);
				_Mae = dr.GetString(8);
				_MoradaMae = dr.GetString(9);
				_MoradaPai = dr.GetString(10);
				_NIFMae = dr.GetString(11);
				_NIFPai = dr.GetString(12);
				_Pai = dr.GetString(13);
				_PC = dr.GetInt64(14);
				_refUtilizador = dr.GetInt64(15);
				_TelefoneMae = dr.GetString(16);
				_TelefonePai = dr.GetString(17);
				_TelemovelMae = dr.GetString(18);
				_TelemovelPai = dr.GetString(19);
				_TelTrabalhoMae = dr.GetString(20);
				_TelTrabalhoPai = dr.GetString(21);
				// UPD is read here but never written by either parameter builder.
				_UPD = dr.GetDateTime(22);
				_USR = dr.GetInt64(23);

			return true;
		}
		/// <summary>
		/// 22 names, in the same order as FillParametersInsert. Position n must match position n in
		/// FillTypes.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("CodigoPostalMae");
			propriedades.Add("CodigoPostalPai");
			propriedades.Add("deleted");
			propriedades.Add("EmailMae");
			propriedades.Add("EmailPai");
			propriedades.Add("LocalidadeMae");
			propriedades.Add("LocalidadePai");
			propriedades.Add("Mae");
			propriedades.Add("MoradaMae");
			propriedades.Add("MoradaPai");
			propriedades.Add("NIFMae");
			propriedades.Add("NIFPai");
			propriedades.Add("Pai");
			propriedades.Add("PC");
			propriedades.Add("refUtilizador");
			propriedades.Add("TelefoneMae");
			propriedades.Add("TelefonePai");
			propriedades.Add("TelemovelMae");
			propriedades.Add("TelemovelPai");
			propriedades.Add("TelTrabalhoMae");
			propriedades.Add("TelTrabalhoPai");
			propriedades.Add("USR");
		}
		/// <summary>
		/// Index 2 is int for deleted, indices 13 and 14 are long for PC and refUtilizador, index
		/// 21 is long for USR, and every other entry is string.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
		}
	}
}
