/*
 * Maps an eight-column row with three string columns (Ordem, designacao, ID_DAPP) onto fields and
 * back, plus a list that loads rows through a procedure taking no arguments. The parameter lists,
 * reader ordinals, property names and types follow one alphabetical column order and must stay in
 * step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuabeLor.Strings;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblHabilitacaoAcademica : DBEntityBase<Sige3Database>
	{
		private long _ID = 0L;
		private Deleteds _deleted = 0;
		private string _Ordem = "";
		private string _designacao = "";
		private string _ID_DAPP = "";
		private System.DateTime _UPD = new System.DateTime(1800, 1, 1);
		private long _USR = 0L;
		private long _PC = 0L;

		public tblHabilitacaoAcademica(Sige3Database Database) : base(Database)
		{
		}

		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		/// <summary>
		/// Another name for ID that shares the _ID backing field, so a change through either is
		/// seen by both.
		/// </summary>
		public long HabilitacaoAcademicaID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}

		public virtual string Ordem
		{
			get { return _Ordem; }
			set { _Ordem = value; }
		}

		public virtual string designacao
		{
			get { return _designacao; }
			set { _designacao = value; }
		}

		public virtual string ID_DAPP
		{
			get { return _ID_DAPP; }
			set { _ID_DAPP = value; }
		}

		public virtual System.DateTime UPD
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


		/// <summary>
		/// Six values in alphabetical order. PC and USR are read from the Database at call time
		/// rather than from _PC and _USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(((int)deleted));
			Parameters.Add(_designacao);
			Parameters.Add(_ID_DAPP);
			Parameters.Add(_Ordem);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// The same six values with ID appended as the seventh parameter.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(((int)deleted));
			Parameters.Add(_designacao);
			Parameters.Add(_ID_DAPP);
			Parameters.Add(_Ordem);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// Ordinals follow the alphabetical column order, with ID at 2 between designacao and
		/// ID_DAPP. Ordem is read with GetString and held as a string.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds)dr.GetInt32(0);
			_designacao = dr.GetString(1);
			_ID = dr.GetInt64(2);
			_ID_DAPP = dr.GetString(3);
			_Ordem = dr.GetString(4);
			_PC = dr.GetInt64(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);

			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("designacao");
			propriedades.Add("ID_DAPP");
			propriedades.Add("Ordem");
			propriedades.Add("PC");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Int32 for deleted, three strings for designacao, ID_DAPP and Ordem, then Int64 for PC
		/// and USR, matching FillProperties index for index.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}
	}
	[Serializable]
	public abstract class tblHabilitacaoAcademicaList<T> : DBEntityListBase<T, Sige3Database> where T: tblHabilitacaoAcademica
	{
		public tblHabilitacaoAcademicaList(Sige3Database Database) : base(Database)
		{
		}

		/// <summary>
		/// No arguments are passed, so the procedure alone decides which rows are loaded.
		/// </summary>
		public void SelectRowAll1()
		{
			LoadFromSP("tblHabilitacaoAcademica_clist_SelectRowAll1");
		}
	}

}
