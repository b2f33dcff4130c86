/*
 * Maps a ten-column row, including a decimal Desconto and four reference ids, onto fields and
 * back, and provides a list type whose methods each load rows through one named stored procedure.
 * The insert and update parameters, reader ordinals, property names and types share one
 * alphabetical column order and must be changed together. PC and USR are written from the
 * Database, not from the fields, and UPD is only ever read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuabeLor.Strings;
using QuabeLor.Forms;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblGestaoEspacoPagamento : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;
		private Deleteds _deleted = 0;
		private System.DateTime _UPD = new System.DateTime(1800, 1, 1);
		private long _USR = 0L;
		private long _PC = 0L;
		private long _refutilizador = 0L;
		private long _refDocumentolinha = 0L;
		private long _refGestaoEspacoHorario = 0L;
		private decimal _Desconto = 0;
		private long _refProduto = 0L;

		public tblGestaoEspacoPagamento(Sige3Database Database) : base(Database)
		{
		}

		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		/// <summary>
		/// A second name for the same _ID backing field as ID, so setting either one changes both.
		/// </summary>
		public long id
		{
			get { return _ID; }
			set { _ID = value; }
		}

		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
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

		public virtual long refutilizador
		{
			get { return _refutilizador; }
			set { _refutilizador = value; }
		}

		public virtual long refDocumentolinha
		{
			get { return _refDocumentolinha; }
			set { _refDocumentolinha = value; }
		}

		public virtual long refGestaoEspacoHorario
		{
			get { return _refGestaoEspacoHorario; }
			set { _refGestaoEspacoHorario = value; }
		}

		public virtual decimal Desconto
		{
			get { return _Desconto; }
			set { _Desconto = value; }
		}


		public virtual long refProduto
		{
			get { return _refProduto; }
			set { _refProduto = value; }
		}



		/// <summary>
		/// Eight values in alphabetical column order, with deleted cast to int and Desconto sent as
		/// a decimal. ID and UPD are not included.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(((int)deleted));
			Parameters.Add(_Desconto);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refDocumentolinha);
			Parameters.Add(_refGestaoEspacoHorario);
			Parameters.Add(_refProduto);
			Parameters.Add(_refutilizador);
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// Adds ID as the ninth parameter after the eight insert values. For ID 42, the list ends
		/// with refutilizador, then the Database's USR, then 42.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(((int)deleted));
			Parameters.Add(_Desconto);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refDocumentolinha);
			Parameters.Add(_refGestaoEspacoHorario);
			Parameters.Add(_refProduto);
			Parameters.Add(_refutilizador);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// Ordinals 0 to 9 must match the alphabetical column order of the result set. ID sits at
		/// ordinal 2, between Desconto and PC, and UPD sits at 8, just before USR.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds)dr.GetInt32(0);
			_Desconto = dr.GetDecimal(1);
			_ID = dr.GetInt64(2);
			_PC = dr.GetInt64(3);
			_refDocumentolinha = dr.GetInt64(4);
			_refGestaoEspacoHorario = dr.GetInt64(5);
			_refProduto = dr.GetInt64(6);
			_refutilizador = dr.GetInt64(7);
			_UPD = dr.GetDateTime(8);
			_USR = dr.GetInt64(9);

			return true;
		}

		/// <summary>
		/// The eight names pair by index with the insert parameters and with the FillTypes entries.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Desconto");
			propriedades.Add("PC");
			propriedades.Add("refDocumentolinha");
			propriedades.Add("refGestaoEspacoHorario");
			propriedades.Add("refProduto");
			propriedades.Add("refutilizador");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Index 0 is Int32 for the int-cast deleted and index 1 is decimal for Desconto. The
		/// remaining six are Int64, in the same order as FillProperties.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}
	}
	[Serializable]
	public abstract class tblGestaoEspacoPagamentoList<T> : DBEntityListBase<T, Sige3Database> where T: tblGestaoEspacoPagamento
	{
		public tblGestaoEspacoPagamentoList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectRowByGestaoHorario(long ID)
		{
			LoadFromSP("tblGestaoEspacoPagamento_clist_SelectRowByGestaoHorario", ID);
		}

		public void SelectRowByGestaoHorarioAntes(long ID, DateTime data)
		{
			LoadFromSP("tblGestaoEspacoPagamento_clist_SelectRowByGestaoHorarioAntes", ID, data);
		}

		/// <summary>
		/// Unlike SelectRowByGestaoHorarioAntes, no horario id is passed. The date comes before the
		/// user id in the arguments.
		/// </summary>
		public void SelectRowByGestaoHorarioAntesUser(DateTime data, long utilidor)
		{
			LoadFromSP("tblGestaoEspacoPagamento_clist_SelectRowByGestaoHorarioAntesUser", data, utilidor);
		}

		public void SelectRowByGestaoHorarioAntesUserMeses(DateTime data, long utilidor)
		{
			LoadFromSP("tblGestaoEspacoPagamento_clist_SelectRowByGestaoHorarioAntesUserMeses", data, utilidor);
		}

		/// <summary>
		/// This method and the next take only a date, with no horario or user id passed.
		/// </summary>
		public void SelectRowByGestaoHorarioPorPagar(DateTime data)
		{
			LoadFromSP("tblGestaoEspacoPagamento_clist_SelectRowByGestaoHorarioPorPagar", data);
		}

		public void SelectRowByGestaoHorarioPorpagarMeses(DateTime data)
		{
			LoadFromSP("tblGestaoEspacoPagamento_clist_SelectRowByGestaoHorarioPorpagarMeses", data);
		}

		public void SelectRowByGestaoHorarioUser(long utilidor)
		{
			LoadFromSP("tblGestaoEspacoPagamento_clist_SelectRowByGestaoHorarioUser", utilidor);
		}

		public void SelectRowByGestaoHorarioUserLast(long utilidor)
		{
			LoadFromSP("tblGestaoEspacoPagamento_clist_SelectRowByGestaoHorarioUserLast", utilidor);
		}
	}

}
