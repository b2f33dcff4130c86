/*
 * Holds one tblRelogioPerfilHorario row: an Ano and a Semana integer and an Int64 refRelogioTurno,
 * plus ID, deleted and audit fields. InitFromReader loads eight columns by index. The
 * FillParameters methods emit six positional values, and update appends ID. FillProperties and
 * FillTypes name and type those six positions. UPD is only read, and PC and USR are replaced on
 * write by Database values.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3 {

    [Serializable]
    public abstract class tblRelogioPerfilHorario : DBEntityBase<Sige3Database> {
        private Int64 _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private DateTime _UPD = new DateTime(1800, 1, 1, 0, 0, 0);
        private Int64 _PC = 0;
        private Int64 _USR = 0;
        private Int32 _Semana = 0;
        /// <summary>
        /// Declared, read and typed as Int64 in every list, whatever the summary text says.
        /// </summary>
        private Int64 _refRelogioTurno = 0;
        private Int32 _Ano = 0;
        
        public tblRelogioPerfilHorario(Sige3Database Database) : base(Database) { }
        
        //-------------------------------
        /// <summary>
        /// Propriedade que representa o campo ID - [bigint]. 
        /// </summary>
        public override  Int64 ID {
            get { return _ID; }
            set { _ID = value; }
        }
        
        //-------------------------------
        /// <summary>
        /// Propriedade que representa o campo deleted - [int]. 
        /// </summary>
        public override Deleteds deleted {
            get { return _deleted; }
            set { _deleted = value; }
        }
        
        //-------------------------------
        /// <summary>
        /// Propriedade que representa o campo UPD - [datetime]. 
        /// </summary>
        public virtual DateTime UPD {
            get { return _UPD; }
            set { _UPD = value; }
        }
        
        //-------------------------------
        /// <summary>
        /// Propriedade que representa o campo PC - [bigint]. 
        /// </summary>
        public virtual Int64 PC {
            get { return _PC; }
            set { _PC = value; }
        }
        
        //-------------------------------
        /// <summary>
        /// Propriedade que representa o campo USR - [bigint]. 
        /// </summary>
        public virtual Int64 USR {
            get { return _USR; }
            set { _USR = value; }
        }
        
        //-------------------------------
        /// <summary>
        /// Propriedade que representa o Campo Semana [int]. 
        /// </summary>
        public virtual Int32 Semana {
            get { return _Semana; }
            set { _Semana = value; }
        }

        //-------------------------------
        /// <summary>
        /// Propriedade que representa o Campo refRelogioTurno [int]. 
        /// </summary>
        public virtual Int64 refRelogioTurno {
            get { return _refRelogioTurno; }
            set { _refRelogioTurno = value; }
        }

        //-------------------------------
        /// <summary>
        /// Propriedade que representa o Campo Ano [int]. 
        /// </summary>
        public virtual Int32 Ano {
            get { return _Ano; }
            set { _Ano = value; }
        }

        /// <summary>
        /// Six values at indices 0 to 5, in FillProperties order. PC and USR come from the Database
        /// object, and refRelogioTurno is read from its backing field.
        /// </summary>
        protected override void FillParametersInsert(List<Object> Parameters) {
            Parameters.Add(_Ano);// 0
            Parameters.Add(deleted); // 1
            Parameters.Add(base.Database.GetPC());// 2
            Parameters.Add(_refRelogioTurno);// 3
            Parameters.Add(_Semana);// 4
            Parameters.Add(base.Database.GetUSR());// 5
        }

        /// <summary>
        /// The same six values plus ID at index 6.
        /// </summary>
        protected override void FillParametersUpdate(List<Object> Parameters) {
            Parameters.Add(_Ano);// 0
            Parameters.Add(deleted); // 1
            Parameters.Add(base.Database.GetPC());// 2
            // This reads through the virtual refRelogioTurno property, whereas the insert list
            // reads the field. An override of that property in a subclass therefore changes what
            // an update sends but not what an insert sends.
            Parameters.Add(refRelogioTurno);// 3
            Parameters.Add(_Semana);// 4
            Parameters.Add(base.Database.GetUSR());// 5
            Parameters.Add(ID);  // 6
        }

		/// <summary>
		/// Reads eight columns: the six written values plus ID at 2 and UPD at 6. For example,
		/// refRelogioTurno is column 4 but parameter 3.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) {
            _Ano = dr.GetInt32(0);
            _deleted = (Deleteds)dr.GetInt32(1);
            _ID = dr.GetInt64(2);
            _PC = dr.GetInt64(3);
            _refRelogioTurno = dr.GetInt64(4);
            _Semana = dr.GetInt32(5);
            _UPD = dr.GetDateTime(6);
            _USR = dr.GetInt64(7);
			return true;
		}

        /// <summary>
        /// Six names by parameter index, kept in step with FillTypes and both parameter lists.
        /// </summary>
        protected override void FillProperties(List<string> propriedades) {

            propriedades.Add("Ano");
            // 0

            propriedades.Add("deleted");  // 1

            propriedades.Add("PC"); // 2

            propriedades.Add("refRelogioTurno");
            // 3

            propriedades.Add("Semana");
            // 4

            propriedades.Add("USR"); // 5
        }

        /// <summary>
        /// int for Ano, deleted and Semana, and Int64 for PC, refRelogioTurno and USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos) {

            tipos.Add(typeof(int)); 

            tipos.Add(typeof(int)); 

            tipos.Add(typeof(Int64)); 
  
            tipos.Add(typeof(Int64)); 

            tipos.Add(typeof(int)); 

            tipos.Add(typeof(Int64)); 
  
        }
    }

}
