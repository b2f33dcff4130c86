/*
 * Entity mapping for a footer row that holds Montan, TotReg and four other code fields as strings,
 * together with one long reference and the common columns. InitFromReader reads twelve columns by
 * position, in alphabetical order of name with deleted first. The insert list sends ten values and
 * the update list sends the same ten plus ID, matching FillProperties and FillTypes position for
 * position. PC and USR are written from the Database, and UPD is only read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblDebitosDirectosMovimentoPedidoFooter : QuabeLor.Data.DBEntityBase<Sige3Database>
    {
		#region Private
		private long _ID = 0;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private long _USR = 0;
		private long _PC = 0;
		Deleteds _deleted = Deleteds.NotDeleted;
		private string _Refer = "";
		private string _TipoReg = "";
		private string _TipoOpe = "";
		private string _SitReg = "";
		/// <summary>
		/// TotReg and Montan are strings, not numbers. They are read with GetString, typed string
		/// in FillTypes and sent unconverted, so no numeric check or conversion happens in this
		/// class.
		/// </summary>
		private string _TotReg = "";
		private string _Montan = "";
		private long _refDebitoDirectoProcessamento = 0;

		#endregion

        #region Contrutor
		public tblDebitosDirectosMovimentoPedidoFooter(Sige3Database Database) : base(Database) { }
        #endregion

        #region Propriedades

		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		public virtual DateTime UPD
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
		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}
		public virtual string  Refer
		{
			get { return _Refer; }

			set { _Refer = value; }
		}
		public virtual string  TipoReg
		{
			get { return _TipoReg; }

			set { _TipoReg = value; }
		}
		public virtual string  TipoOpe
		{
			get { return _TipoOpe; }

			set { _TipoOpe = value; }
		}
		public virtual string  SitReg
		{
			get { return _SitReg; }

			set { _SitReg = value; }
		}
		public virtual string  TotReg
		{
			get { return _TotReg; }

			set { _TotReg = value; }
		}
		public virtual string  Montan
		{
			get { return _Montan; }

			set { _Montan = value; }
		}
		public virtual long  refDebitoDirectoProcessamento
		{
			get { return _refDebitoDirectoProcessamento; }

			set { _refDebitoDirectoProcessamento = value; }
		}

		#endregion

        #region List Functions

        /// <summary>
        /// Adds ten values. For example, position 1 is Montan, typed string, and position 3 is
        /// refDebitoDirectoProcessamento, added raw and typed Int64.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
			Parameters.Add((int)deleted);
			Parameters.Add(_Montan);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refDebitoDirectoProcessamento);
			Parameters.Add(_Refer);
			Parameters.Add(_SitReg);
			Parameters.Add(_TipoOpe);
			Parameters.Add(_TipoReg);
			Parameters.Add(_TotReg);
			Parameters.Add(Database.GetUSR());
		}

        /// <summary>
        /// Appends ID as the eleventh argument after the ten insert values.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Montan);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refDebitoDirectoProcessamento);
			Parameters.Add(_Refer);
			Parameters.Add(_SitReg);
			Parameters.Add(_TipoOpe);
			Parameters.Add(_TipoReg);
			Parameters.Add(_TotReg);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// Montan sits at index 2 and TotReg at index 9, and both are read as strings. UPD at index
		/// 10 is the only DateTime read.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted 						= (Deleteds)dr.GetInt32(00); 
			_ID 							= dr.GetInt64(01); 
			_Montan 						= dr.GetString(02); 
			_PC 							= dr.GetInt64(03); 
			_refDebitoDirectoProcessamento 	= dr.GetInt64(04); 
			_Refer 							= dr.GetString(05); 
			_SitReg 						= dr.GetString(06); 
			_TipoOpe 						= dr.GetString(07); 
			_TipoReg 						= dr.GetString(08); 
			_TotReg 						= dr.GetString(09); 
			_UPD 							= dr.GetDateTime(10); 
			_USR 							= dr.GetInt64(11); 
					return true;
		}

        #endregion

        #region Types
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Montan");
			propriedades.Add("PC");
			propriedades.Add("refDebitoDirectoProcessamento");
			propriedades.Add("Refer");
			propriedades.Add("SitReg");
			propriedades.Add("TipoOpe");
			propriedades.Add("TipoReg");
			propriedades.Add("TotReg");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Positions 2, 3 and 9 are Int64, for PC, the reference and USR. Position 0 is Int32 for
		/// deleted, and every other position is string.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(System.Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(System.Int64));
		}
		#endregion
    }
}
