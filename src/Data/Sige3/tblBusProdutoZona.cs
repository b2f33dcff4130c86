/*
 * Models one row joining refProduto to refZona and refGrupoZona, saved and loaded through the
 * DBEntityBase overrides. The save parameters, property names and types run in one shared
 * alphabetical order, with ID appended only for update. InitFromReader fills the fields by
 * alphabetical ordinal. The PC and USR sent on save come from the Database, not from the fields.
 */
using System;
using System.Collections.Generic;


namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public abstract class tblBusProdutoZona : DBEntityBase<Sige3Database>
	{
		#region Constructors
		
		public tblBusProdutoZona(Sige3Database Database):base(Database)
		{
		}
		#endregion
		#region Fields
		private Int64 _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private Int64 _USR = 0;
		private Int64 _PC = 0;
		private Int64 _refProduto = 0;
		private Int64 _refGrupoZona = 0;
		private Int64 _refZona = 0;
		
		#endregion
		#region Properties
		public override Int64 ID
		{
			get
			{
				return _ID;
			}
			set
			{
				_ID = value;
			}
		}
		
		public override Deleteds deleted
		{
			get
			{
				return _deleted;
			}
			set
			{
				_deleted = value;
			}
		}
		
		public virtual DateTime UPD
		{
			get
			{
				return _UPD;
			}
			set
			{
				_UPD = value;
			}
		}
		
		public virtual Int64 USR
		{
			get
			{
				return _USR;
			}
			set
			{
				_USR = value;
			}
		}
		
		public virtual Int64 PC
		{
			get
			{
				return _PC;
			}
			set
			{
				_PC = value;
			}
		}
		
		public virtual Int64 refProduto
		{
			get
			{
				return _refProduto;
			}
			set
			{
				_refProduto = value;
			}
		}
		
		public virtual Int64 refGrupoZona
		{
			get
			{
				return _refGrupoZona;
			}
			set
			{
				_refGrupoZona = value;
			}
		}
		
		public virtual Int64 refZona
		{
			get
			{
				return _refZona;
			}
			set
			{
				_refZona = value;
			}
		}
		

		#endregion
		#region Custom Methods
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			// refGrupoZona and refZona go through SetReference, while refProduto between them is
			// added as it stands; keep that mix when reordering.
			Parameters.Add(this.SetReference(_refGrupoZona));
			Parameters.Add(_refProduto);
			Parameters.Add(this.SetReference(_refZona));
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(this.SetReference(_refGrupoZona));
			Parameters.Add(_refProduto);
			Parameters.Add(this.SetReference(_refZona));
			Parameters.Add(Database.GetUSR());
			// Update adds ID as the seventh value, after the six insert values.
			Parameters.Add(ID);
		}

        protected override bool InitFromReader(IMioDataReader dr)
		{
			// Columns 0 to 7 are in alphabetical order; UPD at 6 is read but never written by
			// either save method.
			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_PC = dr.GetInt64(2);
			_refGrupoZona = dr.GetInt64(3);
			_refProduto = dr.GetInt64(4);
			_refZona = dr.GetInt64(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
			return true;
		}
		

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refGrupoZona");
			propriedades.Add("refProduto");
			propriedades.Add("refZona");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Six types that parallel FillProperties: Int32 for deleted, and Int64 for PC, the three
		/// references and USR.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}
		#endregion

	}
}
