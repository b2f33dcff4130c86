/*
 * A row type with three columns (an Int32 Acessos, an Int64 ID and a decimal PrecoBase), filled by
 * ordinal from a reader. It derives from DBEBase and overrides no parameter methods, so it defines
 * no insert or update values here. Its list derives from DBViewBase and loads rows for one user id
 * and one date.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuabeLor.Strings;
using QuabeLor.Forms;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblGestaoEspacoPagar : DBEBase<Sige3Database>
	{
		private int _Acessos = 0;
		private long _ID = 0L;
		private decimal _PrecoBase = 0;

		public tblGestaoEspacoPagar(Sige3Database Database) : base(Database)
		{
		}

		public virtual int Acessos
		{
			get { return _Acessos; }
			set { _Acessos = value; }
		}

		public virtual long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		public virtual decimal PrecoBase
		{
			get { return _PrecoBase; }
			set { _PrecoBase = value; }
		}


		protected override bool InitFromReader(IMioDataReader dr)
		{
			_Acessos = dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_PrecoBase = dr.GetDecimal(2);

			return true;
		}

		/// <summary>
		/// Unlike the entity types, this list includes ID, at the same index it has in the reader
		/// and in FillTypes.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Acessos");
			propriedades.Add("ID");
			propriedades.Add("PrecoBase");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(decimal));
		}
	}
	[Serializable]
	public abstract class tblGestaoEspacoPagarList<T> : DBViewBase<T, Sige3Database> where T: tblGestaoEspacoPagar
	{
		public tblGestaoEspacoPagarList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectByUtilizadorData(long utilidor, DateTime data)
		{
			LoadFromSP("tblGestaoEspacoPagar_clist_SelectByUtilizadorData", utilidor, data);
		}
	}

}
