/*
 * Maps one tblFamilia record, which holds a code, a name, an external identifier and references to
 * an entity and an IRS sector. Saving sends eight positional values matched by FillProperties and
 * FillTypes; update appends ID. InitFromReader reads ten columns alphabetically, with ID at 3 and
 * UPD at 8. The list class loads records by either reference or by code, external identifier or
 * name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using System.Text;

namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public abstract class tblFamilia : DBEntityBase<Sige3Database>
	{
		public tblFamilia(Sige3Database Database) : base(Database) 
		{
		}
		
		override public long ID 
		{
			get
			{
				return _ID;
			}
			set
			{
				_ID = value;
			}
		}
		private long _ID = 0;
		
		override public Deleteds deleted 
		{
			get
			{
				return _deleted;
			}
			set
			{
				_deleted = value;
			}
		}
		private Deleteds _deleted = Deleteds.NotDeleted;
		
		virtual public DateTime UPD 
		{
			get
			{
				return _UPD;
			}
			set
			{
				_UPD = value;
			}
		}
		private DateTime _UPD = new DateTime(1800, 1, 1);
		
		virtual public long USR 
		{
			get
			{
				return _USR;
			}
			set
			{
				_USR = value;
			}
		}
		private long _USR = 0;
		
		virtual public long PC 
		{
			get
			{
				return _PC;
			}
			set
			{
				_PC = value;
			}
		}
		private long _PC = 0;
		
		virtual public string Nome 
		{
			get
			{
				return _Nome;
			}
			set
			{
				_Nome = value;
			}
		}
		private string _Nome = "";
		
		virtual public long refSectorIRS 
		{
			get
			{
				return _refSectorIRS;
			}
			set
			{
				_refSectorIRS = value;
			}
		}
		private long _refSectorIRS = 0;
		
		virtual public string Codigo 
		{
			get
			{
				return _Codigo;
			}
			set
			{
				_Codigo = value;
			}
		}
		private string _Codigo = "";
		
		virtual public long refEntidade 
		{
			get
			{
				return _refEntidade;
			}
			set
			{
				_refEntidade = value;
			}
		}
		private long _refEntidade = 0;
		
		/// <summary>
		/// Kept as a string and sent as-is, so a lookup through SelectRowByExternalID compares
		/// against this text.
		/// </summary>
		virtual public string ExternalID 
		{
			get
			{
				return _ExternalID;
			}
			set
			{
				_ExternalID = value;
			}
		}
		private string _ExternalID = "";
		


		#region Methods
		/// <summary>
		/// Builds eight values in alphabetical order. Both references go through SetReference, and
		/// PC and USR come from the database object rather than the fields.
		/// </summary>
		override protected void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(_Codigo);
			Parameters.Add((int)this.deleted);
			Parameters.Add(_ExternalID);
			Parameters.Add(_Nome);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.SetReference(_refEntidade));
			Parameters.Add(this.SetReference(_refSectorIRS));
			Parameters.Add(this.Database.GetUSR());
		}

		override protected void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_Codigo);
			Parameters.Add((int)this.deleted);
			Parameters.Add(_ExternalID);
			Parameters.Add(_Nome);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.SetReference(_refEntidade));
			Parameters.Add(this.SetReference(_refSectorIRS));
			Parameters.Add(this.Database.GetUSR());
			// Appends ID as the ninth value, after the eight shared with the insert.
			Parameters.Add((long)this.ID);
		}

		/// <summary>
		/// Reads ten columns. Codigo at 0 and ExternalID at 2 are strings, and refEntidade and
		/// refSectorIRS at 6 and 7 are read as plain Int64 values.
		/// </summary>
		override protected bool InitFromReader(IMioDataReader dr)
		{
			_Codigo = dr.GetString(0);
			this._deleted = (Deleteds)dr.GetInt32(1);
			_ExternalID = dr.GetString(2);
			_ID = dr.GetInt64(3);
			_Nome = dr.GetString(4);
			_PC = dr.GetInt64(5);
			_refEntidade = dr.GetInt64(6);
			_refSectorIRS = dr.GetInt64(7);
			_UPD = dr.GetDateTime(8);
			_USR = dr.GetInt64(9);
			return true;
		}
		
		override protected void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Codigo");
			propriedades.Add("deleted");
			propriedades.Add("ExternalID");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("refEntidade");
			propriedades.Add("refSectorIRS");
			propriedades.Add("USR");
		}
		/// <summary>
		/// Lists the types in FillParametersInsert order: int for deleted, strings for Codigo,
		/// ExternalID and Nome, and long for the rest.
		/// </summary>
		override protected void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(string));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
		#endregion
		
	}

	[Serializable()]
	public abstract class tblFamiliaList<T> : DBEntityListBase<T, Sige3Database> where T: tblFamilia
	{
		public tblFamiliaList(Sige3Database Database) : base(Database) 
		{
		}
		
		public void SelectByrefSectorIRS(long refSectorIRS)
		{
			LoadFromSP("tblFamilia_SelectByrefSectorIRS", refSectorIRS);
		}
		public void SelectByrefEntidade(long refEntidade)
		{
			LoadFromSP("tblFamilia_SelectByrefEntidade", refEntidade);
		}
		
		/// <summary>
		/// Each of the three RowBy methods passes one string as the procedure's only argument.
		/// </summary>
		public void SelectRowByCodigo(string Codigo)
		{
			LoadFromSP("tblFamilia_clist_SelectRowByCodigo", Codigo);
		}
		public void SelectRowByExternalID(string externalid)
		{
			LoadFromSP("tblFamilia_clist_SelectRowByExternalID", externalid);
		}
		public void SelectRowByNome(string nome)
		{
			LoadFromSP("tblFamilia_clist_SelectRowByNome", nome);
		}
	}
}
