/*
 * Holds one key/value row (Chave, Valor) plus a HASH string and four long reference ids, and moves
 * it to and from the database through the overrides of the base entity class. The insert and
 * update parameter lists, FillProperties and FillTypes share one case-insensitive alphabetical
 * column order. Each reference id passes through SetReference before it is sent. The generic list
 * class loads rows by reference, by key, or by posto and app pair through named stored procedures.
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
	public abstract class corConfigParam : DBEntityBase<Sige3Database>
	{
		#region Fields

		/// <summary>
		/// Backing field shared by ID and ConfigParamID. Setting either property changes both.
		/// </summary>
		long _ID = 0;
		Deleteds _deleted = Deleteds.NotDeleted;
		DateTime _UPD = DateTime.Parse("1800-01-01");
		long _USR = 0;
		long _PC = 0;
		long _refPosto = 0;
		long _refApp = 0;
		String _Chave = "";
		String _Valor = "";
		String _HASH = "";
		long _refEntidade = 0;
		long _refEstabelecimento = 0;
		#endregion

		#region Contructors

		public corConfigParam(Sige3Database Database) : base(Database) {}

		#endregion

		#region Properties

		public override long ID 
		{ 
			get { return _ID; }
			set { _ID = value; }
		}

		public long ConfigParamID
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


		public virtual long refPosto
		{
			get { return _refPosto; }
			set { _refPosto = value; }
		}


		public virtual long refApp
		{
			get { return _refApp; }
			set { _refApp = value; }
		}


		public virtual String Chave
		{
			get { return _Chave; }
			set { _Chave = value; }
		}


		public virtual String Valor
		{
			get { return _Valor; }
			set { _Valor = value; }
		}


		public virtual String HASH
		{
			get { return _HASH; }
			set { _HASH = value; }
		}


		public virtual long refEntidade
		{
			get { return _refEntidade; }
			set { _refEntidade = value; }
		}


		public virtual long refEstabelecimento
		{
			get { return _refEstabelecimento; }
			set { _refEstabelecimento = value; }
		}



		#endregion

		#region Methods
		/// <summary>
		/// Appends ten values by position, matching FillProperties and FillTypes index by index.
		/// The four reference ids go through SetReference rather than as raw longs, PC and USR come
		/// from Database, and ID is not included.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters) 
		{
			Parameters.Add(_Chave);
			Parameters.Add((int)deleted);
			Parameters.Add(_HASH);
			Parameters.Add(Database.GetPC());
			// This order follows the column names (refApp, refEntidade, refEstabelecimento,
			// refPosto), not the field declaration order, which starts with refPosto.
			Parameters.Add(SetReference(_refApp));
			Parameters.Add(SetReference(_refEntidade));
			Parameters.Add(SetReference(_refEstabelecimento));
			Parameters.Add(SetReference(_refPosto));
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_Valor);
		}

		/// <summary>
		/// Sends the insert values in the same order, plus ID as the eleventh and final value.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters) 
		{
			Parameters.Add(_Chave);
			Parameters.Add((int)deleted);
			Parameters.Add(_HASH);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refApp));
			Parameters.Add(SetReference(_refEntidade));
			Parameters.Add(SetReference(_refEstabelecimento));
			Parameters.Add(SetReference(_refPosto));
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_Valor);
			Parameters.Add(ID);
		}

		/// <summary>
		/// Reads twelve columns by ordinal. The row key sits at 1 right after Chave, UPD at 9 and
		/// Valor last at 11. A result set in another column order would put values in the wrong
		/// fields.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_Chave = dr.GetString(0);
			_ID = dr.GetInt64(1);
			_deleted = (Deleteds)dr.GetInt32(2);
			_HASH = dr.GetString(3);
			_PC = dr.GetInt64(4);
			// Reads the reference ids back as plain Int64 values.
			_refApp = dr.GetInt64(5);
			_refEntidade = dr.GetInt64(6);
			_refEstabelecimento = dr.GetInt64(7);
			_refPosto = dr.GetInt64(8);
			_UPD = dr.GetDateTime(9);
			_USR = dr.GetInt64(10);
			_Valor = dr.GetString(11);

			return true;
		}

        protected override void FillProperties(List<string> propriedades)
        {
			propriedades.Add("Chave");
			propriedades.Add("deleted");
			propriedades.Add("HASH");
			propriedades.Add("PC");
			propriedades.Add("refApp");
			propriedades.Add("refEntidade");
			propriedades.Add("refEstabelecimento");
			propriedades.Add("refPosto");
			propriedades.Add("USR");
			propriedades.Add("Valor");
        }

        /// <summary>
        /// Index 1 is Int32 for the int-cast deleted value, and indexes 3 to 8 are Int64 for PC,
        /// the four references and USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(String));
        }
		#endregion


		#region Referencias

		#endregion

	}

	[Serializable()]
	public abstract class corConfigParamList<T> : DBEntityListBase<T, Sige3Database> where T : corConfigParam
	{
		#region Constructors

		public corConfigParamList(Sige3Database Database) : base(Database) {}

		#endregion

		#region Methods

		/// <summary>
		/// Each SelectBy method passes its single id as the only argument to the named procedure.
		/// </summary>
		public void SelectByrefPosto(long refPosto)
		{
			LoadFromSP("corConfigParam_SelectByrefPosto", refPosto);
		}
		public void SelectByrefApp(long refApp)
		{
			LoadFromSP("corConfigParam_SelectByrefApp", refApp);
		}
		public void SelectByrefEntidade(long refEntidade)
		{
			LoadFromSP("corConfigParam_SelectByrefEntidade", refEntidade);
		}
		public void SelectByrefEstabelecimento(long refEstabelecimento)
		{
			LoadFromSP("corConfigParam_SelectByrefEstabelecimento", refEstabelecimento);
		}
		public void SelectAll1()
		{
			LoadFromSP("corConfigParam_clist_SelectAll1");
		}

		public void SelectRowAll1()
		{
			LoadFromSP("corConfigParam_clist_SelectRowAll1");
		}

		public void SelectRowAll2()
		{
			LoadFromSP("corConfigParam_clist_SelectRowAll2");
		}

		/// <summary>
		/// Passes the key string as the procedure's only argument. SelectRowbyChave2 does the same
		/// against a separate procedure.
		/// </summary>
		public void SelectRowbyChave(string Chave)
		{
			LoadFromSP("corConfigParam_clist_SelectRowbyChave", Chave);
		}

		public void SelectRowbyChave2(string Chave)
		{
			LoadFromSP("corConfigParam_clist_SelectRowbyChave2", Chave);
		}

		/// <summary>
		/// Sends two arguments in this order, refPosto then refApp. Swapping them would send each
		/// id to the other parameter.
		/// </summary>
		public void SelectRowbyPostoAplicacao(long refPosto, long refApp)
		{
			LoadFromSP("corConfigParam_clist_SelectRowbyPostoAplicacao", refPosto, refApp);
		}

		public void SelectRowbyPostoAplicacao2(long refPosto, long refApp)
		{
			LoadFromSP("corConfigParam_clist_SelectRowbyPostoAplicacao2", refPosto, refApp);
		}

		#endregion
	}
}
