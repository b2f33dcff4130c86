/*
 * Maps one tblUtilizadorEscalaoRequerimento row to fields and back for the DBEntityBase machinery.
 * FillParametersInsert and FillParametersUpdate build positional argument lists, and
 * InitFromReader copies a result row by column index. FillProperties and FillTypes describe the
 * written columns as parallel name and type lists. All five methods use the same column order,
 * case-insensitive alphabetical by name, so adding or moving a column means editing each of them
 * in step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BusinessLayer;

namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public  abstract class tblUtilizadorEscalaoRequerimento : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;
		private Deleteds _deleted = 0;
		/// <summary>
		/// 1800-01-01 is the default for a date that was never loaded or set; Data and Validade
		/// start with the same value.
		/// </summary>
		private DateTime _UPD = new DateTime(1800,1,1);
		private long _PC = 0;
		private long _USR = 0;
		private long _refUtilizador = 0;
		private DateTime _Data = new DateTime(1800,1,1);
		private DateTime _Validade = new DateTime(1800,1,1);
		private int _Estado = 0;
		public tblUtilizadorEscalaoRequerimento(Sige3Database Database)
			: 
			base(Database)
		{
		}
		public override long ID { get {return (long) _ID;} set {_ID = (long) value;} }
		public override Deleteds deleted { get {return (Deleteds) _deleted;} set {_deleted = (Deleteds) value;} }
		public virtual DateTime UPD { get {return _UPD;} set {_UPD = value;} }
		public virtual long PC { get {return _PC;} set {_PC = value;} }
		public virtual long USR { get {return _USR;} set {_USR = value;} }
		public virtual long refUtilizador { get {return _refUtilizador;} set {_refUtilizador = value;} }
		public virtual DateTime Data { get {return _Data;} set {_Data = value;} }
		public virtual DateTime Validade { get {return _Validade;} set {_Validade = value;} }
		public virtual int Estado { get {return _Estado;} set {_Estado = value;} }
		/// <summary>
		/// Seven values in this order: Data, deleted, Estado, PC, refUtilizador, USR, Validade.
		/// Dates go through GetValidDateTime and deleted is sent as its int value.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int) deleted);
			Parameters.Add(_Estado);
			// PC and USR come from the Database at save time, so values set on the PC and USR
			// properties are not written.
			Parameters.Add(this.Database.GetPC());
			// refUtilizador is sent as a plain long here, not through SetReference.
			Parameters.Add(_refUtilizador);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(GetValidDateTime(_Validade));
		}
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int) deleted);
			Parameters.Add(_Estado);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_refUtilizador);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(GetValidDateTime(_Validade));
			// ID is appended after the same seven values as the insert list, so the update
			// procedure receives eight arguments.
			Parameters.Add(ID);
		}
		/// <summary>
		/// Reads nine columns by fixed index, including ID at 3 and UPD at 6, which are not in the
		/// written property list; it always returns true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
				_Data = dr.GetDateTime(0);
				_deleted = (Deleteds) dr.GetInt32(1);
				_Estado = dr.GetInt32(2);
				_ID = dr.GetInt64(3);
				_PC = dr.GetInt64(4);
				_refUtilizador = dr.GetInt64(5);
				_UPD = dr.GetDateTime(6);
				_USR = dr.GetInt64(7);
				_Validade = dr.GetDateTime(8);

			return true;
		}
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Data");
			propriedades.Add("deleted");
			propriedades.Add("Estado");
			propriedades.Add("PC");
			propriedades.Add("refUtilizador");
			propriedades.Add("USR");
			propriedades.Add("Validade");
		}
		/// <summary>
		/// Entry n is the type of the name at position n in FillProperties; for example, position 1
		/// is deleted, written as int.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(DateTime));
		}
	}
}
