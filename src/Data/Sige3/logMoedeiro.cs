/*
 * Holds one coin-machine event record: a date, Posto, Porta and Evento texts, a decimal Valor, a
 * deletion flag and the PC, USR and UPD values. The Fill methods give eight save values, names and
 * types in alphabetical name order. The update appends ID as the key. InitFromReader loads all ten
 * fields by column position. The list type has a single loader that calls LoadFromSP.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuabeLor.Strings;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	///  PROPRIEDADES E CAMPOS DE SUPORTE PARA A CLASSE logMoedeiro
	/// </summary>
	[Serializable()]
	public abstract class logMoedeiro: DBEntityBase<Sige3Database>
	{
        #region Private Member Variables

        private Int64 _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private Int64 _USR = 0;
        private Int64 _PC = 0;
        private DateTime _Data = new DateTime(1800, 1, 1);
        private string _Posto = "";
        private string _Porta = "";
        private string _Evento = "";
        /// <summary>
        /// The only decimal in these records: read with GetDecimal and listed as typeof(decimal) in
        /// FillTypes.
        /// </summary>
        private decimal _Valor = 0;
		
		#endregion
		
		public logMoedeiro(Sige3Database Database) : base(Database) {}
		
		#region Public Properties
		
		public override Int64 ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		
        /// <summary>
        /// Same storage as ID, so both properties always return the same value.
        /// </summary>
        public Int64 logMoedeiroID
        {
            get { return _ID; }
            set { _ID = value; }
        }
		
		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}
		
		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value;}
		}
		
		public virtual Int64 USR
		{
			get { return _USR; }
			set { _USR = value;}
		}
		
		public virtual Int64 PC
		{
			get { return _PC; }
			set { _PC = value;}
		}
		
		public virtual DateTime Data
		{
			get { return _Data; }
			set { _Data = value;}
		}
		
		public virtual string Posto
		{
			get { return _Posto; }
			set { _Posto = value;}
		}
		
		public virtual string Porta
		{
			get { return _Porta; }
			set { _Porta = value;}
		}
		
		public virtual string Evento
		{
			get { return _Evento; }
			set { _Evento = value;}
		}
		
		public virtual decimal Valor
		{
			get { return _Valor; }
			set { _Valor = value;}
		}
        #endregion

		#region Data Access
		
		/// <summary>
		/// Order: Data, deleted, Evento, PC, Porta, Posto, USR, Valor. Data passes through
		/// GetValidDateTime. PC and USR are taken from Database, not from the fields.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int)deleted);
			Parameters.Add(_Evento);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Porta);
			Parameters.Add(_Posto);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_Valor);
		}
		
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int)deleted);
			Parameters.Add(_Evento);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Porta);
			Parameters.Add(_Posto);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_Valor);
			Parameters.Add(ID);
		}
		
		/// <summary>
		/// Ordinals: Data 0, deleted 1, Evento 2, ID 3, PC 4, Porta 5, Posto 6, UPD 7, USR 8, Valor
		/// 9. ID and UPD sit in these positions only here, not in the save order.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_Data = dr.GetDateTime(0);
			_deleted = (Deleteds)dr.GetInt32(1);
			_Evento = dr.GetString(2);
			_ID = dr.GetInt64(3);
			_PC = dr.GetInt64(4);
			_Porta = dr.GetString(5);
			_Posto = dr.GetString(6);
			_UPD = dr.GetDateTime(7);
			_USR = dr.GetInt64(8);
			_Valor = dr.GetDecimal(9);
			return true;
		}
		
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Data");
			propriedades.Add("deleted");
			propriedades.Add("Evento");
			propriedades.Add("PC");
			propriedades.Add("Porta");
			propriedades.Add("Posto");
			propriedades.Add("USR");
			propriedades.Add("Valor");
		}
		
		/// <summary>
		/// Aligned with FillProperties: DateTime, Int32 for the enum, then string, Int64, string,
		/// string, Int64 and decimal.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(decimal));
		}
		
		#endregion
	}

	/// <summary>
	/// Loads the list through LoadFromSP with a procedure name and no arguments.
	/// </summary>
	[Serializable()]
	public abstract class logMoedeiroList<T>: DBEntityListBase<T,Sige3Database> where T : logMoedeiro
	{
        public logMoedeiroList(Sige3Database Database) : base(Database) { }
        public void SelectRowAll1() { LoadFromSP("logMoedeiro_clist_SelectRowAll1"); }
	}

}
