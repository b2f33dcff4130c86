/*
 * Maps one row of action data between a reader and ordered write parameters for a Sige3Database.
 * The base class drives the hooks: InitFromReader fills the fields from a reader row,
 * FillParametersInsert and FillParametersUpdate build the write arguments, and FillProperties with
 * FillTypes describe those same written values by name and type. The four write-side lists must
 * stay aligned position by position, so a new field has to be added at the same index in each.
 */
using System;
using System.Data;
using System.Text;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using System.Collections.Generic;
namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class secAction : DBEntityBase<Sige3Database>
	{
		public secAction(Sige3Database Database) : base(Database)
		{
		}
		
		private long _ID = 0;
		public override long ID { get { return _ID; } set { _ID = value; } }
		
		private Deleteds _deleted = Deleteds.NotDeleted;
		public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }
		
		/// <summary>
		/// UPD starts at 1 January 1800 and is only ever set from the reader; no parameter list
		/// sends it, so changing it in code is not written back.
		/// </summary>
		private DateTime _UPD = new DateTime(1800, 1, 1);
		public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }
		
		private long _USR = 0;
		public virtual long USR { get { return _USR; } set { _USR = value; } }
		
		private long _PC = 0;
		public virtual long PC { get { return _PC; } set { _PC = value; } }
		
		private String _Name = "";
		public virtual String Name { get { return _Name; } set { _Name = value; } }
		
		private String _ParentName = "";
		public virtual String ParentName { get { return _ParentName; } set { _ParentName = value; } }
		
		private bool _IsGroup = false;
		public virtual bool IsGroup { get { return _IsGroup; } set { _IsGroup = value; } }
		
		private String _Description = "";
		public virtual String Description { get { return _Description; } set { _Description = value; } }
		
		private bool _Disponivel = false;
		public virtual bool Disponivel { get { return _Disponivel; } set { _Disponivel = value; } }
		
		private bool _IsCrud = false;
		public virtual bool IsCrud { get { return _IsCrud; } set { _IsCrud = value; } }
		
		private bool _DisponivelDefeito = false;
		public virtual bool DisponivelDefeito { get { return _DisponivelDefeito; } set { _DisponivelDefeito = value; } }

		/// <summary>
		/// Sends ten values. PC and USR come from the database object at save time, so values
		/// assigned to the PC and USR properties are ignored here.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)this.deleted);
			Parameters.Add(_Description);
			Parameters.Add(_Disponivel);
			Parameters.Add(_DisponivelDefeito);
			Parameters.Add(_IsCrud);
			Parameters.Add(_IsGroup);
			Parameters.Add(_Name);
			Parameters.Add(_ParentName);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.Database.GetUSR());
		}
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)this.deleted);
			Parameters.Add(_Description);
			Parameters.Add(_Disponivel);
			Parameters.Add(_DisponivelDefeito);
			Parameters.Add(_IsCrud);
			Parameters.Add(_IsGroup);
			Parameters.Add(_Name);
			Parameters.Add(_ParentName);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.Database.GetUSR());
			// ID goes last, after the same ten values as insert, so update takes eleven
			// parameters.
			Parameters.Add(this.ID);
		}

		/// <summary>
		/// Reads twelve columns by fixed ordinal, including ID and UPD, which are never written, so
		/// the query must return them in exactly this order. It always returns true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds)dr.GetInt32(0);
			_Description = dr.GetString(1);
			_Disponivel = dr.GetBoolean(2);
			_DisponivelDefeito = dr.GetBoolean(3);
			_ID = dr.GetInt64(4);
			_IsCrud = dr.GetBoolean(5);
			_IsGroup = dr.GetBoolean(6);
			_Name = dr.GetString(7);
			_ParentName = dr.GetString(8);
			_PC = dr.GetInt64(9);
			_UPD = dr.GetDateTime(10);
			_USR = dr.GetInt64(11);
			return true;
		}
		
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Description");
			propriedades.Add("Disponivel");
			propriedades.Add("DisponivelDefeito");
			propriedades.Add("IsCrud");
			propriedades.Add("IsGroup");
			propriedades.Add("Name");
			propriedades.Add("ParentName");
			propriedades.Add("PC");
			propriedades.Add("USR");
		}

        /// <summary>
        /// Types follow FillProperties index by index: deleted is an int because the enum is cast
        /// for writing, then one string, four bools, two strings and two longs.
        /// </summary>
        protected override void FillTypes(List<System.Type> tipos)
        {
			tipos.Add(typeof(int));
			tipos.Add(typeof(System.String));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(System.String));
			tipos.Add(typeof(System.String));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
        }
	}
}
