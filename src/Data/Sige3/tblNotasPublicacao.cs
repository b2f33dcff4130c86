/*
 * Maps a tblNotasPublicacao row onto an entity object for DBEntityBase. The row holds a name, an
 * active flag, a date and two references, one to tblNotasPeriodo and one to
 * tblNotasPerfilPublicacao. Saves send eight positional values and updates add ID. Loads read ten
 * columns by ordinal in alphabetical order of name, and FillProperties with FillTypes mirror the
 * eight saved columns.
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
	/// Represents record of table tblNotasPublicacao
	/// </summary>
	[Serializable()]
	public abstract class tblNotasPublicacao : DBEntityBase<Sige3Database>
	{
		#region Private members

		private long _ID = 0L;
		private DateTime _UPD = new DateTime(1800,1,1);
		private long _PC = 0L;
		private long _USR = 0L;
		private Deleteds _deleted = 0;
		private string _Nome = "";
		private long _refNotasPerfilPublicacao = 0L;
		/// <summary>
		/// Defaults to false for a new object and is sent first in both parameter lists as a plain
		/// bool.
		/// </summary>
		private bool _Activo = false;
		/// <summary>
		/// Starts at the initializer's placeholder. It is the only value passed through
		/// GetValidDateTime before being sent.
		/// </summary>
		private DateTime _Data = new DateTime(1800,1,1);
		/// <summary>
		/// Name starts with reflNotasPeriodo, not refNotasPeriodo, and every method here uses that
		/// spelling, so renaming it means changing all of them.
		/// </summary>
		private long _reflNotasPeriodo = 0L;
		
		#endregion
		
		#region Constructors

		public tblNotasPublicacao(Sige3Database Database) : base(Database) {}
		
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
		[MetaData("Nome", "Nome", false, false, false, 255, 0)]
		public virtual string Nome
		{
			get { return _Nome; }
			set { _Nome = value; }
		}
		[MetaData("refNotasPerfilPublicacao", "tblNotasPerfilPublicacao", false, false, false, 18, 0)]
		public virtual long refNotasPerfilPublicacao
		{
			get { return _refNotasPerfilPublicacao; }
			set { _refNotasPerfilPublicacao = value; }
		}
		[MetaData("Activo", "Activo", false, false, false, 1, 0)]
		public virtual bool Activo
		{
			get { return _Activo; }
			set { _Activo = value; }
		}
		[MetaData("Data", "Data de Publicação", false, false, false, 21, 0)]
		public virtual DateTime Data
		{
			get { return _Data; }
			set { _Data = value; }
		}
		[MetaData("reflNotasPeriodo", "tblNotasPeriodo", false, false, false, 18, 0)]
		public virtual long reflNotasPeriodo
		{
			get { return _reflNotasPeriodo; }
			set { _reflNotasPeriodo = value; }
		}

		#endregion
		
		#region Private / Protected methods
		
		/// <summary>
		/// Sends eight values in this order: Activo, Data, deleted, Nome, PC, reflNotasPeriodo,
		/// refNotasPerfilPublicacao, USR. The order follows case-insensitive alphabetical sorting,
		/// which is why reflNotasPeriodo comes before refNotasPerfilPublicacao.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters) {
			Parameters.Add(this._Activo);
			Parameters.Add(this.GetValidDateTime(this._Data));
			Parameters.Add((int)this.deleted);
			Parameters.Add(this._Nome);
			Parameters.Add(this.Database.GetPC());
			// Both references go through SetReference, the period first and the publication
			// profile second.
			Parameters.Add(this.SetReference(this._reflNotasPeriodo));
			Parameters.Add(this.SetReference(this._refNotasPerfilPublicacao));
			Parameters.Add(this.Database.GetUSR());
		}
		protected override void FillParametersUpdate(List<object> Parameters) {
			Parameters.Add(this._Activo);
			Parameters.Add(this.GetValidDateTime(this._Data));
			Parameters.Add((int)this.deleted);
			Parameters.Add(this._Nome);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.SetReference(this._reflNotasPeriodo));
			Parameters.Add(this.SetReference(this._refNotasPerfilPublicacao));
			Parameters.Add(this.Database.GetUSR());
			// Update repeats the eight insert values and appends ID to pick the row.
			Parameters.Add(this.ID);
		}
		/// <summary>
		/// Reads ten columns, Activo at 0 through USR at 9. ID sits at 3 and UPD at 8, neither of
		/// which is ever sent on save. Returns true for every row.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) {
			this._Activo = dr.GetBoolean(0);
			this._Data = dr.GetDateTime(1);
			this._deleted = (Deleteds)dr.GetInt32(2);
			this._ID = dr.GetInt64(3);
			this._Nome = dr.GetString(4);
			this._PC = dr.GetInt64(5);
			this._reflNotasPeriodo = dr.GetInt64(6);
			this._refNotasPerfilPublicacao = dr.GetInt64(7);
			this._UPD = dr.GetDateTime(8);
			this._USR = dr.GetInt64(9);
			return true;
		}
		protected override void FillProperties(List<string> propriedades) {
			propriedades.Add("Activo");
			propriedades.Add("Data");
			propriedades.Add("deleted");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("reflNotasPeriodo");
			propriedades.Add("refNotasPerfilPublicacao");
			propriedades.Add("USR");
		}
		/// <summary>
		/// Parallel to FillProperties: Boolean for Activo, DateTime for Data, Int32 for deleted,
		/// String for Nome, then four Int64 for PC, the two references and USR.
		/// </summary>
		protected override void FillTypes(List<Type> tipos) {
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}
		
		#endregion

	}
}
