/*
 * Maps the ordered link between a page and a posto: refPOSPagina, refPosto and an Ordem integer,
 * plus the audit fields. Names, types and save values are six-entry parallel lists; an update adds
 * ID as a seventh value. InitFromReader reads eight columns by ordinal, which adds ID and UPD.
 * corPOSPaginaPostoList loads rows by page, by posto or all, through two families of LoadFromSP
 * names.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace QuabeLor.Data.Sige3
{
	#region corPOSPaginaPosto saving class
	[Serializable()]
	public abstract class corPOSPaginaPosto : DBEntityBase<Sige3Database>
	{
		/// <summary>
		/// Backs both ID and the POSPaginaPosto property.
		/// </summary>
		private long _ID = 0;
		private Deleteds _deleted = default(Deleteds);
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private long _USR = 0;
		private long _PC = 0;
		private long _refPOSPagina = 0;
		private long _refPosto = 0;
		/// <summary>
		/// Ordem is saved and read as an int; nothing here checks its range or uniqueness.
		/// </summary>
		private int _Ordem = 0;

		public corPOSPaginaPosto(Sige3Database Database):base(Database){}

		public override long ID { get{ return _ID; } set { _ID = value; } }

		public long POSPaginaPosto { get{ return _ID; } set { _ID = value; } }

		public override Deleteds deleted { get{ return _deleted; } set { _deleted = value; } }

		public virtual DateTime UPD { get{ return _UPD; } set { _UPD = value; } }

		public virtual long USR { get{ return _USR; } set { _USR = value; } }

		public virtual long PC { get{ return _PC; } set { _PC = value; } }

		public virtual long refPOSPagina { get{ return _refPOSPagina; } set { _refPOSPagina = value; } }

		public virtual long refPosto { get{ return _refPosto; } set { _refPosto = value; } }

		public virtual int Ordem { get{ return _Ordem; } set { _Ordem = value; } }

		#region Properties and Methods

		/// <summary>
		/// Six values in FillProperties order. Both references pass through SetReference, and PC
		/// and USR come from Database.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Ordem);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refPOSPagina));
			Parameters.Add(SetReference(_refPosto));
			Parameters.Add(Database.GetUSR());

		}

		/// <summary>
		/// Same six values as the insert, plus ID at the end.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Ordem);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refPOSPagina));
			Parameters.Add(SetReference(_refPosto));
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);

		}

		/// <summary>
		/// Ordem is at 1 and ID at 3, between PC and refPOSPagina, and UPD is at 6. The save lists
		/// skip ID and UPD.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted =  (Deleteds)dr.GetInt32 (0);
			_Ordem = dr.GetInt32 (1);
			_PC = dr.GetInt64 (2);
			_ID = dr.GetInt64 (3);
			_refPOSPagina = dr.GetInt64 (4);
			_refPosto = dr.GetInt64 (5);
			_UPD = dr.GetDateTime (6);
			_USR = dr.GetInt64 (7);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Ordem");
			propriedades.Add("PC");
			propriedades.Add("refPOSPagina");
			propriedades.Add("refPosto");
			propriedades.Add("USR");
		}

		/// <summary>
		/// The two leading int entries cover deleted and Ordem; the remaining four long entries
		/// cover PC, both references and USR.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}

		#endregion

	}
	#endregion

	#region corPOSPaginaPosto list class
	[Serializable()]
	public abstract class corPOSPaginaPostoList<T> : DBEntityListBase<T, Sige3Database> where T : corPOSPaginaPosto
	{
		public corPOSPaginaPostoList(Sige3Database Database):base(Database){}

		/// <summary>
		/// The SelectByref selectors and the SelectRowBy selectors below take the same kind of key
		/// but call different LoadFromSP names.
		/// </summary>
		public void SelectByrefPOSPagina(long refPOSPagina)
		{
			LoadFromSP("corPOSPaginaPosto_SelectByrefPOSPagina", new object[] { refPOSPagina });
		}

		public void SelectByrefPosto(long refPosto)
		{
			LoadFromSP("corPOSPaginaPosto_SelectByrefPosto", new object[] { refPosto });
		}

		public void SelectRowAll1()
		{
			LoadFromSP("corPOSPaginaPosto_clist_SelectRowAll1", new object[] {  });
		}

		/// <summary>
		/// ID here is the page key to filter on, not this row's ID.
		/// </summary>
		public void SelectRowByPOSPagina(long ID)
		{
			LoadFromSP("corPOSPaginaPosto_clist_SelectRowByPOSPagina", new object[] { ID });
		}

		public void SelectRowByPosto(long ID)
		{
			LoadFromSP("corPOSPaginaPosto_clist_SelectRowByPosto", new object[] { ID });
		}

	}
	#endregion

}
