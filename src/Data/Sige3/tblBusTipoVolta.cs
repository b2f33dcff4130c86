/*
 * Holds one row with a Designacao, persisted through the DBEntityBase overrides. Insert sends
 * deleted, Designacao, the Database's PC and the Database's USR, and update adds ID after them.
 * FillProperties and FillTypes list the same four values in that order, and InitFromReader reads
 * six columns by alphabetical ordinal.
 */
using System;
using System.Collections.Generic;


namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public abstract class tblBusTipoVolta : DBEntityBase<Sige3Database>
	{
		#region Constructors
		
		public tblBusTipoVolta(Sige3Database Database):base(Database)
		{
		}
		#endregion
		#region Fields
		private Int64 _ID = 0;
		/// <summary>
		/// Designacao starts empty, and GetString in InitFromReader replaces it with the stored
		/// text.
		/// </summary>
		private String _Designacao = "";
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private Int64 _USR = 0;
		private Int64 _PC = 0;
		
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

		public virtual String Designacao
		{
			get
			{
				return _Designacao;
			}
			set
			{
				_Designacao = value;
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
		

		#endregion
		#region Custom Methods
		protected override void FillParametersInsert(List<object> Parameters)
		{
			// Values are positional, so swapping any two here without matching FillProperties and
			// FillTypes would pair names and types with the wrong values.
			Parameters.Add((int)deleted);
			Parameters.Add(_Designacao);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Designacao);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

        protected override bool InitFromReader(IMioDataReader dr)
		{
			// deleted comes back as an Int32 and is cast to Deleteds, mirroring the (int) cast on
			// save.
			_deleted = (Deleteds)dr.GetInt32(0);
			_Designacao = dr.GetString(1);
			_ID = dr.GetInt64(2);
			_PC = dr.GetInt64(3);
			_UPD = dr.GetDateTime(4);
			_USR = dr.GetInt64(5);
			return true;
		}
		

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Designacao");
			propriedades.Add("PC");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}
		#endregion

	}
}
