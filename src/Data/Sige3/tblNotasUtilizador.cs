/*
 * Maps a tblNotasUtilizador row onto an entity object for DBEntityBase. The row holds a grade, an
 * observation, justified and unjustified absence counts, a subject and its name, and links to a
 * grade period and to a user school-year record. Saves send eleven positional values in
 * alphabetical column order, and updates add ID. Loads read thirteen columns by ordinal, and
 * FillProperties with FillTypes mirror the eleven saved columns index by index.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using QuabeLor.Data;
using QuabeLor.Attributes;

namespace QuabeLor.Data.Sige3
{

	/// <summary>
	/// Represents record of table tblNotasUtilizador
	/// </summary>
	[Serializable()]
	public abstract class tblNotasUtilizador : DBEntityBase<Sige3Database>
	{
		#region Private members

		private long _ID = 0L;
		private DateTime _UPD = new DateTime(1800,1,1);
		private long _PC = 0L;
		private long _USR = 0L;
		private Deleteds _deleted = 0;
		private long _refUtilizadorAnoLectivo = 0L;
		/// <summary>
		/// FaltasInjustificadas and FaltasJustificadas are int, read with GetInt32 and typed as
		/// Int32 in FillTypes, unlike the long reference columns.
		/// </summary>
		private int _FaltasInjustificadas = 0;
		/// <summary>
		/// Stored next to the Disciplina text; the two are saved as separate columns, and nothing
		/// here keeps them in step.
		/// </summary>
		private long _refDisciplina = 0L;
		private string _Disciplina = "";
		/// <summary>
		/// Nota is kept as text, not as a number, so any grade value is saved as given.
		/// </summary>
		private string _Nota = "";
		private string _Observacao = "";
		private long _refNotasPeriodo = 0L;
		private int _FaltasJustificadas = 0;
		
		#endregion
		
		#region Constructors

		public tblNotasUtilizador(Sige3Database Database) : base(Database) {}
		
		#endregion
		
		#region Public properties
		
		[MetaData("ID", "Identificador", true, true, false, 18, 0)]
		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		[MetaData("UPD", "Actualizado", false, false, false, 21, 0)]
		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}
		[MetaData("PC", "Computador", false, false, false, 18, 0)]
		public virtual long PC
		{
			get { return _PC; }
			set { _PC = value; }
		}
		[MetaData("USR", "Utilizador", false, false, false, 18, 0)]
		public virtual long USR
		{
			get { return _USR; }
			set { _USR = value; }
		}
		[MetaData("deleted", "Eliminado", false, false, false, 10, 0)]
		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}
		[MetaData("refUtilizadorAnoLectivo", "tblUtilizadorAnoLectivo", false, false, false, 18, 0)]
		public virtual long refUtilizadorAnoLectivo
		{
			get { return _refUtilizadorAnoLectivo; }
			set { _refUtilizadorAnoLectivo = value; }
		}
		[MetaData("FaltasInjustificadas", "Injustificadas", false, false, false, 9, 0)]
		public virtual int FaltasInjustificadas
		{
			get { return _FaltasInjustificadas; }
			set { _FaltasInjustificadas = value; }
		}
		[MetaData("refDisciplina", "tblDisciplina", false, false, false, 18, 0)]
		public virtual long refDisciplina
		{
			get { return _refDisciplina; }
			set { _refDisciplina = value; }
		}
		[MetaData("Disciplina", "Disciplina", false, false, false, 255, 0)]
		public virtual string Disciplina
		{
			get { return _Disciplina; }
			set { _Disciplina = value; }
		}
		[MetaData("Nota", "Nota", false, false, false, 50, 0)]
		public virtual string Nota
		{
			get { return _Nota; }
			set { _Nota = value; }
		}
		[MetaData("Observacao", "Observação", false, false, false, 255, 0)]
		public virtual string Observacao
		{
			get { return _Observacao; }
			set { _Observacao = value; }
		}
		[MetaData("refNotasPeriodo", "tblNotasPeriodo", false, false, false, 18, 0)]
		public virtual long refNotasPeriodo
		{
			get { return _refNotasPeriodo; }
			set { _refNotasPeriodo = value; }
		}
		[MetaData("FaltasJustificadas", "Justificadas", false, false, false, 9, 0)]
		public virtual int FaltasJustificadas
		{
			get { return _FaltasJustificadas; }
			set { _FaltasJustificadas = value; }
		}

		#endregion
		
		#region Private / Protected methods
		
		/// <summary>
		/// Sends eleven values in this order: deleted, Disciplina, FaltasInjustificadas,
		/// FaltasJustificadas, Nota, Observacao, PC, refDisciplina, refNotasPeriodo,
		/// refUtilizadorAnoLectivo, USR. PC and USR come from the database object, not from the
		/// fields.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters) {
			Parameters.Add((int)this.deleted);
			Parameters.Add(this._Disciplina);
			Parameters.Add(this._FaltasInjustificadas);
			Parameters.Add(this._FaltasJustificadas);
			Parameters.Add(this._Nota);
			Parameters.Add(this._Observacao);
			Parameters.Add(this.Database.GetPC());
			// refDisciplina and refNotasPeriodo are added as plain long values, while
			// refUtilizadorAnoLectivo below goes through SetReference.
			Parameters.Add(this._refDisciplina);
			Parameters.Add(this._refNotasPeriodo);
			Parameters.Add(this.SetReference(this._refUtilizadorAnoLectivo));
			Parameters.Add(this.Database.GetUSR());
		}
		protected override void FillParametersUpdate(List<object> Parameters) {
			Parameters.Add((int)this.deleted);
			Parameters.Add(this._Disciplina);
			Parameters.Add(this._FaltasInjustificadas);
			Parameters.Add(this._FaltasJustificadas);
			Parameters.Add(this._Nota);
			Parameters.Add(this._Observacao);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this._refDisciplina);
			Parameters.Add(this._refNotasPeriodo);
			Parameters.Add(this.SetReference(this._refUtilizadorAnoLectivo));
			Parameters.Add(this.Database.GetUSR());
			// ID is appended as the twelfth value and identifies the row to update.
			Parameters.Add(this.ID);
		}
		/// <summary>
		/// Reads thirteen columns by alphabetical ordinal: ID at 4, UPD at 11, USR at 12. For
		/// example, the absence counts are at 2 and 3 and the three references at 8, 9 and 10.
		/// Always returns true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) {
			this._deleted = (Deleteds)dr.GetInt32(0);
			this._Disciplina = dr.GetString(1);
			this._FaltasInjustificadas = dr.GetInt32(2);
			this._FaltasJustificadas = dr.GetInt32(3);
			this._ID = dr.GetInt64(4);
			this._Nota = dr.GetString(5);
			this._Observacao = dr.GetString(6);
			this._PC = dr.GetInt64(7);
			this._refDisciplina = dr.GetInt64(8);
			this._refNotasPeriodo = dr.GetInt64(9);
			this._refUtilizadorAnoLectivo = dr.GetInt64(10);
			this._UPD = dr.GetDateTime(11);
			this._USR = dr.GetInt64(12);
			return true;
		}
		/// <summary>
		/// Eleven names that line up with the insert parameters and with FillTypes; a column added
		/// in one place must be added at the same index in all four methods.
		/// </summary>
		protected override void FillProperties(List<string> propriedades) {
			propriedades.Add("deleted");
			propriedades.Add("Disciplina");
			propriedades.Add("FaltasInjustificadas");
			propriedades.Add("FaltasJustificadas");
			propriedades.Add("Nota");
			propriedades.Add("Observacao");
			propriedades.Add("PC");
			propriedades.Add("refDisciplina");
			propriedades.Add("refNotasPeriodo");
			propriedades.Add("refUtilizadorAnoLectivo");
			propriedades.Add("USR");
		}
		/// <summary>
		/// By index: Int32 for deleted, String for Disciplina, Int32 for each absence count, String
		/// for Nota and Observacao, and Int64 for PC, the three references and USR.
		/// </summary>
		protected override void FillTypes(List<Type> tipos) {
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}
		
		#endregion

	}
}
