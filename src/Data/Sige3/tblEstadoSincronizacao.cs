/*
 * Maps the tblEstadoSincronizacao table: an establishment reference, a bool Estado, a last-sync
 * time and two int document counts, plus the ID, UPD, USR, PC and deleted columns. InitFromReader
 * loads ten columns by ordinal. The insert list, FillProperties and FillTypes use one order:
 * deleted, DocumentosEntidade, DocumentosSede, Estado, PC, refEstabelecimento,
 * UltimaSincronizacao, USR. The update list repeats those eight values and appends ID, so a new
 * column must go into the same slot in every list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using QuabeLor.Data;
using QuabeLor.Strings;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// the main class to be inherited by tblEstadoSincronizacao 
	/// </summary>
	[Serializable]
	public abstract class tblEstadoSincronizacao : DBEntityBase<Sige3Database>
	{
		// private variables
		private long _ID = 0;
		/// <summary>
		/// UPD is filled only from the reader and never written back by either parameter list.
		/// </summary>
		private System.DateTime _UPD = new System.DateTime(1800,1,1);
		private long _PC = 0;
		private Deleteds _deleted = 0;
		private long _USR = 0;
		private long _refEstabelecimento = 0;
		private bool _Estado = false;
		/// <summary>
		/// The 1 January 1800 default stays until a row is loaded; on writes the value passes
		/// through GetValidDateTime.
		/// </summary>
		private System.DateTime _UltimaSincronizacao = new System.DateTime(1800,1,1);
		/// <summary>
		/// Both document counts are int, read with GetInt32 and typed int in FillTypes.
		/// </summary>
		private int _DocumentosSede = 0;
		private int _DocumentosEntidade = 0;

		public tblEstadoSincronizacao(Sige3Database Database) : base(Database) {}
		
		// public properties
		public override long ID { get { return _ID; }  set { _ID = value; } }
		public virtual System.DateTime UPD { get { return _UPD; } set { _UPD = value; }
		}
		public virtual long PC { get { return _PC; } set { _PC = value; }
		}
		public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }
		public virtual long USR { get { return _USR; } set { _USR = value; }
		}
		public virtual long refEstabelecimento { get { return _refEstabelecimento; } set { _refEstabelecimento = value; }
		}
		public virtual bool Estado { get { return _Estado; } set { _Estado = value; }
		}
		public virtual System.DateTime UltimaSincronizacao { get { return _UltimaSincronizacao; } set { _UltimaSincronizacao = value; }
		}
		public virtual int DocumentosSede { get { return _DocumentosSede; } set { _DocumentosSede = value; }
		}
		public virtual int DocumentosEntidade { get { return _DocumentosEntidade; } set { _DocumentosEntidade = value; }
		}



		// insert update
		protected override void FillParametersInsert(List<object> Parameters)
		{
			// deleted is sent as its int value in slot 0.
			Parameters.Add((int)this.deleted);
			// PC and USR come from the Database at write time, not from the stored fields.
			Parameters.Add(_DocumentosEntidade);			Parameters.Add(_DocumentosSede);			Parameters.Add(_Estado);			Parameters.Add(this.Database.GetPC());			Parameters.Add(_refEstabelecimento);			Parameters.Add(this.GetValidDateTime(_UltimaSincronizacao));			Parameters.Add(this.Database.GetUSR());		}
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)this.deleted);
			// The update list is the eight insert values followed by ID as the ninth.
			Parameters.Add(_DocumentosEntidade);			Parameters.Add(_DocumentosSede);			Parameters.Add(_Estado);			Parameters.Add(this.Database.GetPC());			Parameters.Add(_refEstabelecimento);			Parameters.Add(this.GetValidDateTime(_UltimaSincronizacao));			Parameters.Add(this.Database.GetUSR());			Parameters.Add(ID);		}
		protected override bool InitFromReader(IMioDataReader dr) 
		{
			// The select's columns are alphabetical after deleted: DocumentosEntidade comes before
			// DocumentosSede, ID is at 4 and UPD at 8.
			_deleted = (Deleteds)dr.GetInt32(0);
			_DocumentosEntidade = dr.GetInt32(1); 
			_DocumentosSede = dr.GetInt32(2); 
			_Estado = dr.GetBoolean(3); 
			_ID = dr.GetInt64(4); 
			_PC = dr.GetInt64(5); 
			_refEstabelecimento = dr.GetInt64(6); 
			_UltimaSincronizacao = dr.GetDateTime(7); 
			_UPD = dr.GetDateTime(8); 
			_USR = dr.GetInt64(9); 
			return true;
		}

		// Fill properties and types
		protected override void FillProperties(List<string> propriedades)		{
			propriedades.Add("deleted");
			propriedades.Add("DocumentosEntidade");			propriedades.Add("DocumentosSede");			propriedades.Add("Estado");			propriedades.Add("PC");			propriedades.Add("refEstabelecimento");			propriedades.Add("UltimaSincronizacao");			propriedades.Add("USR");		}		protected override void FillTypes(List<Type> tipos)		{
			// There are eight types, aligned by index with FillProperties: int at 0 to 2, bool for
			// Estado at 3, long for PC and refEstabelecimento, DateTime at 6, long for USR.
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));			tipos.Add(typeof(int));			tipos.Add(typeof(bool));			tipos.Add(typeof(long));			tipos.Add(typeof(long));			tipos.Add(typeof(DateTime));			tipos.Add(typeof(long));		}	}
}
