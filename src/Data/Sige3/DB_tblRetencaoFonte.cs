/*
 * Maps one tblRetencaoFonte row onto an abstract entity with Nome, a Double Percentagem, refPlano
 * and an Int32 Tipo besides the common columns. Writes send seven positional values in
 * alphabetical column order, with PC and USR taken from Database, and update appends ID.
 * InitFromReader reads nine columns by ordinal in the same order. FillProperties and FillTypes
 * pair the seven written columns with their types. The list class declares no select method of its
 * own.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
	// tblRetencaoFonte
    [Serializable]
    public abstract class tblRetencaoFonte : DBEntityBase<Sige3Database>
    {
        #region Variáveis Locais

        private Int64 _ID = 0;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private Int64 _PC =  0;
		private Int64 _USR =  0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private String _Nome = "";
		/// <summary>
		/// Percentagem is a Double, read with GetDouble and listed as Double; no range is enforced
		/// here.
		/// </summary>
		private Double _Percentagem =  0;
		private Int64 _refPlano =  0;
		private Int32 _Tipo =  0;
		#endregion

		#region Constructors

        public tblRetencaoFonte(Sige3Database Database) : base(Database)
        {
		}
		#endregion

		#region Propriedades

		public override Int64 ID
		{
			get { return _ID; }
			set { _ID = value; }
        }
        public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
        }
        public virtual Int64 PC
		{
			get { return _PC; }
			set { _PC = value; }
        }
        public virtual Int64 USR
		{
			get { return _USR; }
			set { _USR = value; }
        }
        public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
        }
        public virtual String Nome
		{
			get { return _Nome; }
			set { _Nome = value; }
        }
        public virtual Double Percentagem
		{
			get { return _Percentagem; }
			set { _Percentagem = value; }
        }
        public virtual Int64 refPlano
		{
			get { return _refPlano; }
			set { _refPlano = value; }
        }
        public virtual Int32 Tipo
		{
			get { return _Tipo; }
			set { _Tipo = value; }
		}


		#endregion

		#region Load Data From DB

		protected override void FillParametersInsert(List<Object> Parameters)
        {
			Parameters.Add((int)deleted);
			Parameters.Add(_Nome);
			// PC and USR come from Database rather than from the fields, so setting those
			// properties does not change the saved values.
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Percentagem);
			// refPlano is passed as the raw value, without SetReference, so an unset reference
			// reaches the procedure as 0.
			Parameters.Add(_refPlano);
			Parameters.Add(_Tipo);
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<Object> Parameters)
        {
			Parameters.Add((int)deleted);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Percentagem);
			Parameters.Add(_refPlano);
			Parameters.Add(_Tipo);
			Parameters.Add(Database.GetUSR());
			// Update adds ID as the eighth and last value.
			Parameters.Add(ID);
		}

        protected override bool InitFromReader(IMioDataReader dr)
        {
				// Ordinals 0 to 8 run alphabetically: deleted, ID, Nome, PC, Percentagem,
				// refPlano, Tipo, UPD, USR.
				_deleted = (Deleteds)dr.GetInt32(0);
				_ID = dr.GetInt64(1);
				_Nome = dr.GetString(2);
				_PC = dr.GetInt64(3);
				_Percentagem = dr.GetDouble(4);
				_refPlano = dr.GetInt64(5);
				_Tipo = dr.GetInt32(6);
				_UPD = dr.GetDateTime(7);
				_USR = dr.GetInt64(8);
				return true;
		  }

		  protected override void FillProperties(List<String> propriedades)
		  {
				propriedades.Add("deleted");
				propriedades.Add("Nome");
				propriedades.Add("PC");
				propriedades.Add("Percentagem");
				propriedades.Add("refPlano");
				propriedades.Add("Tipo");
				propriedades.Add("USR");
		  }

		  protected override void FillTypes(List<Type> tipos)
		  {
				// Seven types pair by position with FillProperties; Tipo, an Int32, is listed as
				// int.
				tipos.Add(typeof(int));
				tipos.Add(typeof(String));
				tipos.Add(typeof(Int64));
				tipos.Add(typeof(Double));
				tipos.Add(typeof(Int64));
				tipos.Add(typeof(int));
				tipos.Add(typeof(Int64));
		  }

		#endregion
    } // Fim Classe

	// tblRetencaoFonteList
    [Serializable]
    public abstract class tblRetencaoFonteList<T> :DBEntityListBase<T, Sige3Database>
        where T : tblRetencaoFonte
    {
        #region Constructors
        /// <summary>
        /// Passes Database to the base and declares no select methods.
        /// </summary>
        public tblRetencaoFonteList(Sige3Database Database) : base(Database)
        {

        }
        #endregion


    }
}
