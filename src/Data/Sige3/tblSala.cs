/*
 * Maps one tblSala row onto an abstract entity with Nome, Sala, ExternalID, a ControlaAcesso flag
 * and a refSalaBloco reference, plus the common ID, PC, UPD, USR and deleted columns. SalaID and
 * ID read and write the same field. Writes send eight positional values in alphabetical column
 * order, with PC and USR from Database and refSalaBloco through SetReference; update appends ID.
 * InitFromReader reads ten columns by ordinal. No list class is declared here.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
	// tblSala
    [Serializable]
    public abstract class tblSala : DBEntityBase<Sige3Database>
    {
        #region Variáveis Locais

        private Int64 _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private Int64 _USR =  0;
		private Int64 _PC =  0;
		private String _Nome = "";
		private String _Sala = "";
		private Int64 _refSalaBloco =  0;
        /// <summary>
        /// ExternalID defaults to an empty string, and that is what gets written when it is unset.
        /// </summary>
        private String _ExternalID = "";
        private Boolean _ControlaAcesso = false;
        #endregion

		#region Constructors

        public tblSala(Sige3Database Database) : base(Database)
        {
		}
		#endregion

		#region Propriedades

		public override Int64 ID
		{
			get { return _ID; }
			set { _ID = value; }
        }

        /// <summary>
        /// SalaID is an alias of ID over the same _ID field, so setting either one changes both;
        /// unlike the other properties, it is not virtual.
        /// </summary>
        public Int64 SalaID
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
        public virtual Int64 USR
		{
			get { return _USR; }
			set { _USR = value; }
        }
        public virtual Int64 PC
		{
			get { return _PC; }
			set { _PC = value; }
        }
        public virtual String Nome
		{
			get { return _Nome; }
			set { _Nome = value; }
        }
        public virtual String Sala
		{
			get { return _Sala; }
			set { _Sala = value; }
        }
        public virtual Int64 refSalaBloco
		{
			get { return _refSalaBloco; }
			set { _refSalaBloco = value; }
        }
        public virtual String ExternalID
		{
			get { return _ExternalID; }
			set { _ExternalID = value; }
        }
        public virtual Boolean ControlaAcesso
		{
			get { return _ControlaAcesso; }
			set { _ControlaAcesso = value; }
		}


		#endregion

		#region Load Data From DB

		protected override void FillParametersInsert(List<Object> Parameters)
        {
			// Parameters keep FillProperties order, with ControlaAcesso first, and the procedure
			// matches them by position.
			Parameters.Add(_ControlaAcesso);
			Parameters.Add((int)deleted);
			Parameters.Add(_ExternalID);
			Parameters.Add(_Nome);
			// PC and USR are taken from Database, so setting the PC and USR properties does not
			// affect the saved row.
			Parameters.Add(Database.GetPC());
			// Only refSalaBloco passes through SetReference; ExternalID, Nome and Sala are sent as
			// plain strings.
			Parameters.Add(SetReference(_refSalaBloco));
			Parameters.Add(_Sala);
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<Object> Parameters)
        {
			Parameters.Add(_ControlaAcesso);
			Parameters.Add((int)deleted);
			Parameters.Add(_ExternalID);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refSalaBloco));
			Parameters.Add(_Sala);
			Parameters.Add(Database.GetUSR());
			// Adding ID last gives nine parameters for update, against eight for insert.
			Parameters.Add(ID);
		}

        protected override bool InitFromReader(IMioDataReader dr)
        {
				// Ordinals follow the returned column order, which here puts ID at 7, after Sala.
				// A change to the column order of the select must be mirrored here.
				_ControlaAcesso = dr.GetBoolean(0);
				_deleted = (Deleteds)dr.GetInt32(1);
				_ExternalID = dr.GetString(2);
				_Nome = dr.GetString(3);
				_PC = dr.GetInt64(4);
				_refSalaBloco = dr.GetInt64(5);
				_Sala = dr.GetString(6);
				_ID = dr.GetInt64(7);
				_UPD = dr.GetDateTime(8);
				_USR = dr.GetInt64(9);
				return true;
		  }

		  protected override void FillProperties(List<String> propriedades)
		  {
				propriedades.Add("ControlaAcesso");
				propriedades.Add("deleted");
				propriedades.Add("ExternalID");
				propriedades.Add("Nome");
				propriedades.Add("PC");
				propriedades.Add("refSalaBloco");
				propriedades.Add("Sala");
				propriedades.Add("USR");
		  }

		  protected override void FillTypes(List<Type> tipos)
		  {
				// Eight types pair by position with FillProperties: Boolean for ControlaAcesso and
				// int for deleted, then String and Int64 as the fields are declared.
				tipos.Add(typeof(Boolean));
				tipos.Add(typeof(int));
				tipos.Add(typeof(String));
				tipos.Add(typeof(String));
				tipos.Add(typeof(Int64));
				tipos.Add(typeof(Int64));
				tipos.Add(typeof(String));
				tipos.Add(typeof(Int64));
		  }

		#endregion
    } // Fim Classe
}
