/*
 * Maps one copier row onto an abstract entity object. InitFromReader fills the private fields from
 * fixed reader column positions. FillParametersInsert and FillParametersUpdate flatten those
 * fields back into positional argument lists for the base class. FillProperties and FillTypes
 * describe the same eight written values in the same order. Neither write path sends UPD, and PC
 * and USR are taken from the Database rather than from the fields.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblCopier : QuabeLor.Data.DBEntityBase<Sige3Database>
    {
		#region Private
		/// <summary>
		/// ID and CopierID both read and write this one field, so setting either one changes the
		/// other.
		/// </summary>
		private long _ID = 0;
		Deleteds _deleted = Deleteds.NotDeleted;
		/// <summary>
		/// Starts at a fixed early DateTime and changes only through the setter or InitFromReader;
		/// neither parameter list sends it.
		/// </summary>
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private long _USR = 0;
		private long _PC = 0;
		private string _Nome = "";
		private Int32 _Tipo = 0;
		private string _EnderecoIP = "";
		private Int32 _PortaTCP = 0;
		private long _refProduto = 0;
		
		#endregion

		#region Contrutor
		public tblCopier(Sige3Database Database)
			: base(Database)
        {
        }
        #endregion

        #region Propriedades

		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		public long CopierID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}
		public virtual DateTime UPD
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
		public virtual string  Nome
		{
			get { return _Nome; }

			set { _Nome = value; }
		}
		public virtual Int32  Tipo
		{
			get { return _Tipo; }

			set { _Tipo = value; }
		}
		public virtual string  EnderecoIP
		{
			get { return _EnderecoIP; }

			set { _EnderecoIP = value; }
		}
		public virtual Int32  PortaTCP
		{
			get { return _PortaTCP; }

			set { _PortaTCP = value; }
		}
		public virtual long  refProduto
		{
			get { return _refProduto; }

			set { _refProduto = value; }
		}
		
		#endregion

        #region List Functions

        /// <summary>
        /// Order matters: position N here matches entry N of FillProperties and FillTypes. For
        /// example, position 3 is the PC value and is typed Int64.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
			Parameters.Add((int)deleted);
			Parameters.Add(_EnderecoIP);
			Parameters.Add(_Nome);
			// Sends Database.GetPC() rather than _PC, so a value assigned to the PC property is
			// not the one written.
			Parameters.Add(Database.GetPC());
			Parameters.Add(_PortaTCP);
			// Only the product reference passes through SetReference; every other value here is
			// added as it stands.
			Parameters.Add(SetReference(_refProduto));
			Parameters.Add(_Tipo);
			Parameters.Add(Database.GetUSR());
		}

        /// <summary>
        /// Sends the same eight values in the same order as the insert list, with ID appended as
        /// the ninth and last argument.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_EnderecoIP);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_PortaTCP);
			Parameters.Add(SetReference(_refProduto));
			Parameters.Add(_Tipo);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}
		
		/// <summary>
		/// Reads by column index, not by name, so the result set must return ID, deleted,
		/// EnderecoIP, Nome, PC, PortaTCP, refProduto, Tipo, UPD and USR in exactly that order. The
		/// method has no path that returns false.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_ID 				= dr.GetInt64(00); 
			// The int is cast straight to Deleteds, so a value with no matching enum member is
			// kept as is rather than rejected.
			_deleted 			= (Deleteds)dr.GetInt32(01); 
			_EnderecoIP 		= dr.GetString(02); 
			_Nome 				= dr.GetString(03); 
			_PC 				= dr.GetInt64(04); 
			_PortaTCP 			= dr.GetInt32(05); 
			_refProduto 		= dr.GetInt64(06); 
			_Tipo 				= dr.GetInt32(07); 
			_UPD 				= dr.GetDateTime(08); 
			_USR 				= dr.GetInt64(09); 
					return true;
		}

        #endregion

        #region Types
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("EnderecoIP");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("PortaTCP");
			propriedades.Add("refProduto");
			propriedades.Add("Tipo");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Each type lines up with FillProperties by position; deleted is Int32 because the enum is
		/// sent as an int.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(System.Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(System.Int32));
			tipos.Add(typeof(System.Int64));
			tipos.Add(typeof(System.Int32));
			tipos.Add(typeof(System.Int64));
		}
		#endregion
	}
}
