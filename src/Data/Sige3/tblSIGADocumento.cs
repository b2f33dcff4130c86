/*
 * Maps one document row of the Sige3 database onto an abstract entity and back, and supplies a
 * list type that loads such rows through stored procedures. The base entity calls
 * FillParametersInsert or FillParametersUpdate to build positional procedure arguments,
 * InitFromReader to fill the fields from a row by column ordinal, and FillProperties with
 * FillTypes to describe the written columns. Every one of these lists follows the same
 * alphabetical column sequence, so a new column has to be placed at the matching position in each
 * method. ID and UPD are read back but not sent on insert, and PC and USR are written from the
 * database object rather than from the entity's properties.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
	public abstract class tblSIGADocumento : DBEntityBase<Sige3Database>
	{
		/// <summary>
		/// Defaults describe an unsaved row: zero ID, not deleted, empty Message and 1 January 1800
		/// for each date, until InitFromReader or a caller replaces them.
		/// </summary>
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private long _USR = 0;
		private long _PC = 0;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private string _Message = "";
		private long _refDocumento = 0;
		private Int32 _Tipo = 0;
		private DateTime _Data = new DateTime(1800, 1, 1);
		private bool _Sincronizado = false;
		private decimal _Valor = 0;
		private DateTime _DataSincronizacao = new DateTime(1800, 1, 1);

		public tblSIGADocumento(Sige3Database Database) : base (Database)
        {
        }

		#region Propriedades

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

		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}

		public virtual string Message
		{
			get { return _Message; }
			set { _Message = value; }
		}

		public virtual long refDocumento
		{
			get { return _refDocumento; }
			set { _refDocumento = value; }
		}

		public virtual Int32 Tipo
		{
			get { return _Tipo; }
			set { _Tipo = value; }
		}

		public virtual DateTime Data
		{
			get { return _Data; }
			set { _Data = value; }
		}

		public virtual bool Sincronizado
		{
			get { return _Sincronizado; }
			set { _Sincronizado = value; }
		}

		public virtual decimal Valor
		{
			get { return _Valor; }
			set { _Valor = value; }
		}

		public virtual DateTime DataSincronizacao
		{
			get { return _DataSincronizacao; }
			set { _DataSincronizacao = value; }
		}

		#endregion

		#region Funções de apoio

		/// <summary>
		/// Builds ten positional insert values whose order has to match the procedure's parameters;
		/// the two dates pass through GetValidDateTime instead of being sent as held.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(this.GetValidDateTime(this.Data));
			Parameters.Add(this.GetValidDateTime(this.DataSincronizacao));
			Parameters.Add((System.Int32)this.deleted);
			Parameters.Add(this.Message);
			// The PC and USR properties are not read here; the values written come from the
			// database object, so setting them on the entity does not change what this method
			// sends.
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.refDocumento);
			Parameters.Add(this.Sincronizado);
			Parameters.Add(this.Tipo);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this.Valor);
		}

		/// <summary>
		/// Same ten values as the insert, with ID appended as the eleventh (index 10), so the
		/// update call receives the row key last.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(this.GetValidDateTime(this.Data));
			Parameters.Add(this.GetValidDateTime(this.DataSincronizacao));
			Parameters.Add((System.Int32)this.deleted);
			Parameters.Add(this.Message);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.refDocumento);
			Parameters.Add(this.Sincronizado);
			Parameters.Add(this.Tipo);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this.Valor);
			Parameters.Add(this.ID);
		}


		/// <summary>
		/// Reads twelve columns at ordinals 0 to 11, so a select procedure must return Data,
		/// DataSincronizacao, deleted, ID, Message, PC, refDocumento, Sincronizado, Tipo, UPD, USR,
		/// Valor in that order. Fields are assigned directly, so overrides of the virtual setters
		/// are not invoked while loading.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
            _Data = dr.GetDateTime(0);
            _DataSincronizacao = dr.GetDateTime(1);
            // The stored integer is cast back to Deleteds with no range check, mirroring the Int32
            // cast used when writing.
            _deleted = (Deleteds)dr.GetInt32(2);
            _ID = dr.GetInt64(3);
            _Message = dr.GetString(4);
            _PC = dr.GetInt64(5);
            _refDocumento = dr.GetInt64(6);
            _Sincronizado = dr.GetBoolean(7);
            _Tipo = dr.GetInt32(8);
            _UPD = dr.GetDateTime(9);
            _USR = dr.GetInt64(10);
            _Valor = dr.GetDecimal(11);
			return true;
		}

		/// <summary>
		/// Names the ten written columns in insert order; FillTypes must give each one's type at
		/// the same index, for example index 6 Sincronizado pairs with bool.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
            propriedades.Add("Data");
            propriedades.Add("DataSincronizacao");
            propriedades.Add("deleted");
            propriedades.Add("Message");
            propriedades.Add("PC");
            propriedades.Add("refDocumento");
            propriedades.Add("Sincronizado");
            propriedades.Add("Tipo");
            propriedades.Add("USR");
            propriedades.Add("Valor");
		}

		/// <summary>
		/// deleted is described as Int32, matching how it is stored, not as the Deleteds enum.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(long));
            tipos.Add(typeof(decimal));
		}

		#endregion
    }

	[Serializable]
	public abstract class tblSIGADocumentoList<T> : DBEntityListBase<T, Sige3Database> where T : tblSIGADocumento
	{
		public tblSIGADocumentoList(Sige3Database Database) : base(Database)
		{ 
		}
		
		/// <summary>
		/// Passes data then usaData positionally to the procedure; any filtering by date or flag
		/// happens there, not in this class.
		/// </summary>
		public void SelectNaoSincronizados(DateTime data,bool usaData)
		{
			LoadFromSP("tblSIGADocumento_clist_SelectNaoSincronizados",new object[]{data,usaData});
		}
		
		/// <summary>
		/// The procedure takes no arguments, so an empty object array is passed.
		/// </summary>
		public void SelectSincronizadosHoje()
		{
			LoadFromSP("tblSIGADocumento_clist_SelectSincronizadosHoje", new object[0]);
		}
	}
}
