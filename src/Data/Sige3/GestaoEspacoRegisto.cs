/*
 * Maps a seven-column row holding refUtilizador and refGestaoEspacoHorario references onto fields
 * and back, and provides a list type that loads such rows through named stored procedures. The
 * insert and update parameters, reader ordinals, property names and types share one alphabetical
 * column order. PC and USR are written from the Database, UPD is only read, and ID is sent only as
 * the update key.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuabeLor.Strings;
using QuabeLor.Forms;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblGestaoEspacoRegisto : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;
		private System.DateTime _UPD = new System.DateTime(1800, 1, 1);
		private long _USR = 0L;
		private long _PC = 0L;
		private long _refUtilizador = 0L;
		private long _refGestaoEspacoHorario = 0L;
		private Deleteds _deleted = 0;

		public tblGestaoEspacoRegisto(Sige3Database Database) : base(Database)
		{
		}

		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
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

		public virtual long refUtilizador
		{
			get { return _refUtilizador; }
			set { _refUtilizador = value; }
		}

		public virtual long refGestaoEspacoHorario
		{
			get { return _refGestaoEspacoHorario; }
			set { _refGestaoEspacoHorario = value; }
		}

		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}


		/// <summary>
		/// Five values: deleted as an int, then the Database's PC, the two reference ids, and the
		/// Database's USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(((int)deleted));
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refGestaoEspacoHorario);
			Parameters.Add(_refUtilizador);
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// The same five values followed by ID, making six parameters.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(((int)deleted));
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refGestaoEspacoHorario);
			Parameters.Add(_refUtilizador);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// The result set must supply deleted, ID, PC, refGestaoEspacoHorario, refUtilizador, UPD
		/// and USR at ordinals 0 to 6, in that order.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_PC = dr.GetInt64(2);
			_refGestaoEspacoHorario = dr.GetInt64(3);
			_refUtilizador = dr.GetInt64(4);
			_UPD = dr.GetDateTime(5);
			_USR = dr.GetInt64(6);

			return true;
		}

		/// <summary>
		/// Five names, matched by index to FillTypes and to the parameter lists, with ID and UPD
		/// absent.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refGestaoEspacoHorario");
			propriedades.Add("refUtilizador");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}
	}
	[Serializable]
	public abstract class tblGestaoEspacoRegistoList<T> : DBEntityListBase<T, Sige3Database> where T: tblGestaoEspacoRegisto
	{
		public tblGestaoEspacoRegistoList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectRowByGestaoHorario(long ID)
		{
			LoadFromSP("tblGestaoEspacoRegisto_clist_SelectRowByGestaoHorario", ID);
		}

		public void SelectRowByGestaoHorarioUtilizador(long ID, long UtilizadorID)
		{
			LoadFromSP("tblGestaoEspacoRegisto_clist_SelectRowByGestaoHorarioUtilizador", ID, UtilizadorID);
		}

		/// <summary>
		/// Takes an access id rather than a horario id, passed as the procedure's only argument.
		/// </summary>
		public void SelectRowByLocalLast100(long acessoID)
		{
			LoadFromSP("tblGestaoEspacoRegisto_clist_SelectRowByLocalLast100", acessoID);
		}
	}

}
