/*
 * Holds one bus access record. It has references to a log access entry, a trip, a stop, a bus, a
 * driver and another bus log entry, plus Tipo, a manual flag, a motivo text, a deletion flag and
 * the PC, USR and UPD values. Saves send 12 values in alphabetical name order, matched one for one
 * by FillProperties and FillTypes. The update adds ID at the end. InitFromReader reads 14
 * positional columns, ID and UPD included. The list type offers lookups by bus, driver, stop, trip
 * and update date, each through LoadFromSP.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuabeLor.Strings;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	///  PROPRIEDADES E CAMPOS DE SUPORTE PARA A CLASSE logAcessoBus
	/// </summary>
	[Serializable()]
	public abstract class logAcessoBus: DBEntityBase<Sige3Database>
	{
        #region Private Member Variables

        private Int64 _ID = 0;
        private Int64 _refLogAcessoID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private int _Tipo = 0;
        /// <summary>
        /// Read with GetBoolean at column 2 and sent as a bool, with typeof(bool) in FillTypes.
        /// </summary>
        private bool _manual = false;
        private string _motivo = "";
        private Int64 _USR = 0;
        private Int64 _refVoltaID = 0;
        private Int64 _refParagemID = 0;
        private Int64 _refAutocarroID = 0;
        private Int64 _refMotoristaID = 0;
        /// <summary>
        /// A reference to another record of this same kind; it is saved and loaded like the other
        /// reference fields.
        /// </summary>
        private Int64 _refLogAcessoBusID = 0;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private Int64 _PC = 0;
		
		#endregion
		
		public logAcessoBus(Sige3Database Database) : base(Database) {}
		
		#region Public Properties
		
		public override Int64 ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		
		public virtual Int64 refLogAcessoID
		{
			get { return _refLogAcessoID; }
			set { _refLogAcessoID = value;}
		}
		
		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}
		
		public virtual int Tipo
		{
			get { return _Tipo; }
			set { _Tipo = value;}
		}
		
		public virtual bool manual
		{
			get { return _manual; }
			set { _manual = value;}
		}
		
		public virtual string motivo
		{
			get { return _motivo; }
			set { _motivo = value;}
		}
		
		public virtual Int64 USR
		{
			get { return _USR; }
			set { _USR = value;}
		}
		
		public virtual Int64 refVoltaID
		{
			get { return _refVoltaID; }
			set { _refVoltaID = value;}
		}
		
		public virtual Int64 refParagemID
		{
			get { return _refParagemID; }
			set { _refParagemID = value;}
		}
		
		public virtual Int64 refAutocarroID
		{
			get { return _refAutocarroID; }
			set { _refAutocarroID = value;}
		}
		
		public virtual Int64 refMotoristaID
		{
			get { return _refMotoristaID; }
			set { _refMotoristaID = value;}
		}
		
		public virtual Int64 refLogAcessoBusID
		{
			get { return _refLogAcessoBusID; }
			set { _refLogAcessoBusID = value;}
		}
		
		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value;}
		}
		
		public virtual Int64 PC
		{
			get { return _PC; }
			set { _PC = value;}
		}
        #endregion

		#region Data Access
		
		/// <summary>
		/// All six references are added as raw Int64 values, with no SetReference call. PC and USR
		/// are taken from Database.GetPC() and Database.GetUSR(), not from the fields.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_manual);
			Parameters.Add(_motivo);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refAutocarroID);
			Parameters.Add(_refLogAcessoBusID);
			Parameters.Add(_refLogAcessoID);
			Parameters.Add(_refMotoristaID);
			Parameters.Add(_refParagemID);
			Parameters.Add(_refVoltaID);
			Parameters.Add(_Tipo);
			Parameters.Add(Database.GetUSR());
		}
		
		/// <summary>
		/// The insert's 12 values in the same order, followed by ID as the row key.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_manual);
			Parameters.Add(_motivo);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refAutocarroID);
			Parameters.Add(_refLogAcessoBusID);
			Parameters.Add(_refLogAcessoID);
			Parameters.Add(_refMotoristaID);
			Parameters.Add(_refParagemID);
			Parameters.Add(_refVoltaID);
			Parameters.Add(_Tipo);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}
		
		/// <summary>
		/// Ordinals: deleted 0, ID 1, manual 2, motivo 3, PC 4, the six references 5 to 10 in
		/// alphabetical order, Tipo 11, UPD 12, USR 13. Any change to the result set's column order
		/// must be mirrored here.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_manual = dr.GetBoolean(2);
			_motivo = dr.GetString(3);
			_PC = dr.GetInt64(4);
			_refAutocarroID = dr.GetInt64(5);
			_refLogAcessoBusID = dr.GetInt64(6);
			_refLogAcessoID = dr.GetInt64(7);
			_refMotoristaID = dr.GetInt64(8);
			_refParagemID = dr.GetInt64(9);
			_refVoltaID = dr.GetInt64(10);
			_Tipo = dr.GetInt32(11);
			_UPD = dr.GetDateTime(12);
			_USR = dr.GetInt64(13);
			return true;
		}
		
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("manual");
			propriedades.Add("motivo");
			propriedades.Add("PC");
			propriedades.Add("refAutocarroID");
			propriedades.Add("refLogAcessoBusID");
			propriedades.Add("refLogAcessoID");
			propriedades.Add("refMotoristaID");
			propriedades.Add("refParagemID");
			propriedades.Add("refVoltaID");
			propriedades.Add("Tipo");
			propriedades.Add("USR");
		}
		
		/// <summary>
		/// Twelve types matching FillProperties in position: Int32 for deleted, bool for manual,
		/// string for motivo, seven Int64 for PC and the references, Int32 for Tipo, Int64 for USR.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
		}
		
		#endregion
	}

	/// <summary>
	/// Each Select method hands one stored procedure name, plus its single argument where there is
	/// one, to LoadFromSP.
	/// </summary>
	[Serializable()]
	public abstract class logAcessoBusList<T>: DBEntityListBase<T,Sige3Database> where T : logAcessoBus
	{
        public logAcessoBusList(Sige3Database Database) : base(Database) { }
        public void SelectRowAll1() { LoadFromSP("logAcessoBus_clist_SelectRowAll1"); }
        public void SelectRowByAutocarroID(Int64 ID) { LoadFromSP("logAcessoBus_clist_SelectRowByAutocarroID", ID); }
        public void SelectRowByMotoristaID(Int64 ID) { LoadFromSP("logAcessoBus_clist_SelectRowByMotoristaID", ID); }
        public void SelectRowByParagemID(Int64 ID) { LoadFromSP("logAcessoBus_clist_SelectRowByParagemID", ID); }
        /// <summary>
        /// The DateTime goes to the procedure as given; nothing here trims it to a day.
        /// </summary>
        public void SelectRowByUPD(DateTime data) { LoadFromSP("logAcessoBus_clist_SelectRowByUPD", data); }
        public void SelectRowByVoltaID(Int64 ID) { LoadFromSP("logAcessoBus_clist_SelectRowByVoltaID", ID); }
	}

}
