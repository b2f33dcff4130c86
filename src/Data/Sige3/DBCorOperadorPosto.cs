/*
 * Maps the link between an operator and a posto: a row holding refOperador and refPosto plus the
 * shared audit fields. Save values, column names and types are parallel positional lists of five
 * entries, and an update appends ID as a sixth value. InitFromReader reads seven columns by
 * ordinal, including ID and UPD, which are never written. corOperadorPostoList loads rows by
 * operator, by posto or all at once through LoadFromSP.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace QuabeLor.Data.Sige3
{
	#region corOperadorPosto saving class
	[Serializable()]
	public abstract class corOperadorPosto : DBEntityBase<Sige3Database>
	{
		/// <summary>
		/// ID has no second alias property here, unlike the other entities.
		/// </summary>
		private long _ID = 0;
		private Deleteds _deleted = default(Deleteds);
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private long _USR = 0;
		private long _PC = 0;
		private long _refOperador = 0;
		private long _refPosto = 0;

		public corOperadorPosto(Sige3Database Database):base(Database){}

		public override long ID { get{ return _ID; } set { _ID = value; } }

		public override Deleteds deleted { get{ return _deleted; } set { _deleted = value; } }

		public virtual DateTime UPD { get{ return _UPD; } set { _UPD = value; } }

		public virtual long USR { get{ return _USR; } set { _USR = value; } }

		public virtual long PC { get{ return _PC; } set { _PC = value; } }

		public virtual long refOperador { get{ return _refOperador; } set { _refOperador = value; } }

		public virtual long refPosto { get{ return _refPosto; } set { _refPosto = value; } }

		#region Properties and Methods

		/// <summary>
		/// The five values match FillProperties by position. PC and USR come from Database rather
		/// than from the fields, and neither reference goes through SetReference.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refOperador);
			Parameters.Add(_refPosto);
			Parameters.Add(Database.GetUSR());

		}

		/// <summary>
		/// Same order as the insert, with ID appended last for the update.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refOperador);
			Parameters.Add(_refPosto);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);

		}

		/// <summary>
		/// ID is at ordinal 1, right after deleted, and UPD is at 5. Both are read but take no part
		/// in saving.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted =  (Deleteds)dr.GetInt32 (0);
			_ID = dr.GetInt64 (1);
			_PC = dr.GetInt64 (2);
			_refOperador = dr.GetInt64 (3);
			_refPosto = dr.GetInt64 (4);
			_UPD = dr.GetDateTime (5);
			_USR = dr.GetInt64 (6);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refOperador");
			propriedades.Add("refPosto");
			propriedades.Add("USR");
		}

		/// <summary>
		/// The first entry, int, pairs with "deleted"; the other four are long.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}

		#endregion

	}
	#endregion

	#region corOperadorPosto list class
	[Serializable()]
	public abstract class corOperadorPostoList<T> : DBEntityListBase<T, Sige3Database> where T : corOperadorPosto
	{
		public corOperadorPostoList(Sige3Database Database):base(Database){}

		public void SelectRowAll1()
		{
			LoadFromSP("corOperadorPosto_clist_SelectRowAll1", new object[] {  });
		}

		/// <summary>
		/// The parameter named ID is the operator key the selector filters on.
		/// </summary>
		public void SelectRowByOperador(long ID)
		{
			LoadFromSP("corOperadorPosto_clist_SelectRowByOperador", new object[] { ID });
		}

		public void SelectRowByPosto(long ID)
		{
			LoadFromSP("corOperadorPosto_clist_SelectRowByPosto", new object[] { ID });
		}

	}
	#endregion

}
