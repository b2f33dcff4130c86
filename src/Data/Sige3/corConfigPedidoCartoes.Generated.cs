/*
 * Holds one row with an int Tipo and a Boolean Obrigatorio, plus the key, deleted flag and audit
 * fields. The base entity overrides map it to the database, and all of them share one column
 * order. The list class loads rows through a single stored procedure.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Newtonsoft.Json;
using QuabeLor.Data;
using System.Data.SqlClient;



namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public abstract class corConfigPedidoCartoes : DBEntityBase<Sige3Database>
	{
		#region Fields

		/// <summary>
		/// Backing field for both ID and ConfigPedidoCartoesID.
		/// </summary>
		long _ID = 0;
		Deleteds _deleted = Deleteds.NotDeleted;
		long _PC = 0;
		DateTime _UPD = DateTime.Parse("1800-01-01");
		long _USR = 0;
		Int32 _Tipo = 0;
		Boolean _Obrigatorio = false;
		#endregion

		#region Contructors

		public corConfigPedidoCartoes(Sige3Database Database) : base(Database) {}

		#endregion

		#region Properties

		public override long ID 
		{ 
			get { return _ID; }
			set { _ID = value; }
		}

		public long ConfigPedidoCartoesID
		{
			get { return _ID; }
			set { _ID = value; }
		}


		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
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


		public virtual long USR
		{
			get { return _USR; }
			set { _USR = value; }
		}


		public virtual Int32 Tipo
		{
			get { return _Tipo; }
			set { _Tipo = value; }
		}


		public virtual Boolean Obrigatorio
		{
			get { return _Obrigatorio; }
			set { _Obrigatorio = value; }
		}



		#endregion

		#region Methods
		/// <summary>
		/// Appends five values in the order deleted, Obrigatorio, PC, Tipo, USR, matching
		/// FillProperties and FillTypes. PC and USR come from Database, not from the fields.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters) 
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Obrigatorio);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Tipo);
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// Adds ID as a sixth and final value after the five insert values.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters) 
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Obrigatorio);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Tipo);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// Here the row key is ordinal 0, ahead of deleted. UPD is read at 5 although no parameter
		/// list writes it.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_ID = dr.GetInt64(0);
			_deleted = (Deleteds)dr.GetInt32(1);
			_Obrigatorio = dr.GetBoolean(2);
			_PC = dr.GetInt64(3);
			_Tipo = dr.GetInt32(4);
			_UPD = dr.GetDateTime(5);
			_USR = dr.GetInt64(6);

			return true;
		}

        protected override void FillProperties(List<string> propriedades)
        {
			propriedades.Add("deleted");
			propriedades.Add("Obrigatorio");
			propriedades.Add("PC");
			propriedades.Add("Tipo");
			propriedades.Add("USR");
        }

        /// <summary>
        /// Index 0 is Int32 because deleted is sent as an int, and index 1 is Boolean for
        /// Obrigatorio.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
        }
		#endregion


		#region Referencias

		#endregion

	}

	[Serializable()]
	public abstract class corConfigPedidoCartoesList<T> : DBEntityListBase<T, Sige3Database> where T : corConfigPedidoCartoes
	{
		#region Constructors

		public corConfigPedidoCartoesList(Sige3Database Database) : base(Database) {}

		#endregion

		#region Methods

		/// <summary>
		/// Loads rows from the named procedure, which takes no arguments.
		/// </summary>
		public void SelectRowAll1()
		{
			LoadFromSP("corConfigPedidoCartoes_clist_SelectRowAll1");
		}

		#endregion

	}

}
