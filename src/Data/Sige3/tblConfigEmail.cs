/*
 * Maps a configuration row holding Assunto, Mensagem, a Tipo code and a refConfigEmailServer
 * reference to an entity; unlike the neighbouring files, it declares no list type. Saving sends
 * seven values on insert and eight on update, and reading takes nine columns. Every list shares
 * one alphabetical column order.
 */
namespace QuabeLor.Data.Sige3
{
	// THIS IS AUTO-GENERATED CODE!!! PLEASE DON'T CHANGE THIS FILE!
	// IF YOU WANT TO MAKE MANUAL CHANGES, UPDATE THE FILE tblConfigEmail.cs
	// (It won't be overwritten)

	using System;
	using System.Collections.Generic;
	using System.Data;
	using Newtonsoft.Json;


	[Serializable()]
	public abstract class tblConfigEmail : DBEntityBase<Sige3Database>
	{
		public tblConfigEmail(Sige3Database Database) : base(Database) { }

		private long _ID = 0;
		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		/// <summary>
		/// UPD starts at 1 January 1800, and no save method sends it.
		/// </summary>
		private DateTime _UPD = new DateTime(1800, 1, 1);
		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}

		private long _USR = 0;
		public virtual long USR
		{
			get { return _USR; }
			set { _USR = value; }
		}

		private long _PC = 0;
		public virtual long PC
		{
			get { return _PC; }
			set { _PC = value; }
		}

		private Deleteds _deleted;
		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}

		private string _Assunto = "";
		public virtual string Assunto
		{
			get { return _Assunto; }
			set { _Assunto = value; }
		}

		private string _Mensagem = "";
		public virtual string Mensagem
		{
			get { return _Mensagem; }
			set { _Mensagem = value; }
		}

		private int _Tipo = 0;
		public virtual int Tipo
		{
			get { return _Tipo; }
			set { _Tipo = value; }
		}

		private long _refConfigEmailServer = 0;
		public virtual long refConfigEmailServer
		{
			get { return _refConfigEmailServer; }
			set { _refConfigEmailServer = value; }
		}



		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(this.Assunto);
			Parameters.Add(this.deleted);
			Parameters.Add(this.Mensagem);
			// PC and USR are filled from the Database at save time, which overrides the entity's
			// own values.
			Parameters.Add(this.Database.GetPC());
			// refConfigEmailServer is passed as a plain value, without SetReference.
			Parameters.Add(this.refConfigEmailServer);
			Parameters.Add(this.Tipo);
			Parameters.Add(this.Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(this.Assunto);
			Parameters.Add(this.deleted);
			Parameters.Add(this.Mensagem);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.refConfigEmailServer);
			Parameters.Add(this.Tipo);
			Parameters.Add(this.Database.GetUSR());
			// ID is the eighth and final update value and identifies the row.
			Parameters.Add(this.ID);
		}

		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Column indexes run ahead of parameter indexes after ID (column 2) and UPD (column
			// 7): Tipo is parameter 5 but column 6.
			_Assunto = dr.GetString(0);
			_deleted = (Deleteds) dr.GetInt32(1);
			_ID = dr.GetInt64(2);
			_Mensagem = dr.GetString(3);
			_PC = dr.GetInt64(4);
			_refConfigEmailServer = dr.GetInt64(5);
			_Tipo = dr.GetInt32(6);
			_UPD = dr.GetDateTime(7);
			_USR = dr.GetInt64(8);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Assunto");
			propriedades.Add("deleted");
			propriedades.Add("Mensagem");
			propriedades.Add("PC");
			propriedades.Add("refConfigEmailServer");
			propriedades.Add("Tipo");
			propriedades.Add("USR");
		}


		protected override void FillTypes(List<Type> tipos)
		{
			// Types pair by position with the property names above; deleted is carried as int.
			tipos.Add(typeof(string));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
		}
	}
}
