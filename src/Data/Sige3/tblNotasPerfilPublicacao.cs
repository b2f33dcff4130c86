/*
 * Maps a tblNotasPerfilPublicacao row, a name plus the shared audit columns, onto an entity object
 * that DBEntityBase saves and loads. The insert and update parameter lists, the reader ordinals
 * and the FillProperties/FillTypes pair all rely on one fixed column order, alphabetical by name.
 * Changing a position in one method without the others would misplace values.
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
	/// Represents record of table tblNotasPerfilPublicacao
	/// </summary>
	[Serializable()]
	public abstract class tblNotasPerfilPublicacao : DBEntityBase<Sige3Database>
	{
		#region Private members

		private long _ID = 0L;
		private DateTime _UPD = new DateTime(1800,1,1);
		/// <summary>
		/// Like USR, this is set only when a row is read; saves send Database.GetPC and
		/// Database.GetUSR instead.
		/// </summary>
		private long _PC = 0L;
		private long _USR = 0L;
		private Deleteds _deleted = 0;
		private string _Nome = "";
		
		#endregion
		
		#region Constructors

		public tblNotasPerfilPublicacao(Sige3Database Database) : base(Database) {}
		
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

		#endregion
		
		#region Private / Protected methods
		
		/// <summary>
		/// Sends four values in order: deleted as int, Nome, current PC, current USR. ID and UPD
		/// are left out.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters) {
			Parameters.Add((int)this.deleted);
			Parameters.Add(this._Nome);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.Database.GetUSR());
		}
		protected override void FillParametersUpdate(List<object> Parameters) {
			Parameters.Add((int)this.deleted);
			Parameters.Add(this._Nome);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.Database.GetUSR());
			// The update list is the insert list plus ID at the end to select the target row.
			Parameters.Add(this.ID);
		}
		/// <summary>
		/// Reads six columns by ordinal in alphabetical order of name: deleted, ID, Nome, PC, UPD,
		/// USR. This is not the order the fields are declared in. Returns true for every row.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) {
			this._deleted = (Deleteds)dr.GetInt32(0);
			this._ID = dr.GetInt64(1);
			this._Nome = dr.GetString(2);
			this._PC = dr.GetInt64(3);
			this._UPD = dr.GetDateTime(4);
			this._USR = dr.GetInt64(5);
			return true;
		}
		/// <summary>
		/// Lists the same four writable columns as the insert parameters, paired by index with
		/// FillTypes.
		/// </summary>
		protected override void FillProperties(List<string> propriedades) {
			propriedades.Add("deleted");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("USR");
		}
		protected override void FillTypes(List<Type> tipos) {
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}
		
		#endregion

	}
}
