/*
 * Maps one tblRegimeEnsino row onto an abstract entity, and pairs it with a generic list class
 * that loads such entities through a stored procedure on Sige3Database. Insert and update send
 * deleted, Nome, PC and USR as positional parameters, and update appends ID. InitFromReader reads
 * all six columns back by ordinal. FillProperties and FillTypes describe the same four writable
 * columns in the same order. When a column is added, both write methods, the reader and these two
 * lists must change together.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
	// tblRegimeEnsino
    [Serializable]
    public abstract class tblRegimeEnsino : DBEntityBase<Sige3Database>
    {
        #region Variáveis Locais

        /// <summary>
        /// ID stays 0 until it is set or read from the reader; insert never sends it, and update
        /// sends it last.
        /// </summary>
        private Int64 _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		/// <summary>
		/// UPD keeps this default until InitFromReader fills it; no write method sends it.
		/// </summary>
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private Int64 _USR =  0;
		private Int64 _PC =  0;
		private String _Nome = "";
		#endregion

		#region Constructors

        public tblRegimeEnsino(Sige3Database Database) : base(Database)
        {
		}
		#endregion

		#region Propriedades

		public override Int64 ID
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


		#endregion

		#region Load Data From DB

		protected override void FillParametersInsert(List<Object> Parameters)
        {
			// PC and USR come from Database at write time, so values set through the PC and USR
			// properties are never saved.
			Parameters.Add((int)deleted);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<Object> Parameters)
        {
			Parameters.Add((int)deleted);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

        protected override bool InitFromReader(IMioDataReader dr)
        {
				// Ordinals follow the returned column order, which is alphabetical by column name
				// here; deleted arrives as an int and is cast to Deleteds.
				_deleted = (Deleteds)dr.GetInt32(0);
				_ID = dr.GetInt64(1);
				_Nome = dr.GetString(2);
				_PC = dr.GetInt64(3);
				_UPD = dr.GetDateTime(4);
				_USR = dr.GetInt64(5);
				return true;
		  }

		  /// <summary>
		  /// Each name here pairs by position with a type in FillTypes, and the order matches the
		  /// write parameters.
		  /// </summary>
		  protected override void FillProperties(List<String> propriedades)
		  {
				propriedades.Add("deleted");
				propriedades.Add("Nome");
				propriedades.Add("PC");
				propriedades.Add("USR");
		  }

		  protected override void FillTypes(List<Type> tipos)
		  {
				tipos.Add(typeof(int));
				tipos.Add(typeof(String));
				tipos.Add(typeof(Int64));
				tipos.Add(typeof(Int64));
		  }

		#endregion
    } // Fim Classe

	// tblRegimeEnsinoList
    [Serializable]
    public abstract class tblRegimeEnsinoList<T> :DBEntityListBase<T, Sige3Database>
        where T : tblRegimeEnsino
    {
        #region Constructors
        public tblRegimeEnsinoList(Sige3Database Database) : base(Database)
        {

        }
        #endregion


        /// <summary>
        /// estabelecimentoID goes first and anoLetivoID second; the procedure receives the values
        /// in array order.
        /// </summary>
        public void SelectByEstabelecimento(long estabelecimentoID, long anoLetivoID)
        {
            base.LoadFromSP("tblRegimeEnsino_clist_SelectByEstabelecimento",
              new Object[] { estabelecimentoID, anoLetivoID });
        }

    }
}
