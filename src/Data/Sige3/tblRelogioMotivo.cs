/*
 * Holds one tblRelogioMotivo row: Codigo and Nome strings, the flags Justificada,
 * ContaTempoHorario and Paga, and a Tipo integer, matching the names of four fields in
 * tblRelogioFalta. InitFromReader loads eleven columns by index. The FillParameters methods emit
 * nine positional values, and update appends ID. FillProperties and FillTypes describe those nine
 * positions. UPD is only read, and PC and USR are replaced on write by Database values.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3 {

    [Serializable]
    public abstract class tblRelogioMotivo : DBEntityBase<Sige3Database> {
        private Int64 _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private DateTime _UPD = new DateTime(1800, 1, 1, 0, 0, 0);
        private Int64 _PC = 0;
        private Int64 _USR = 0;
        /// <summary>
        /// Nome and Codigo start as empty strings and are loaded with GetString, Codigo from column
        /// 0 and Nome from column 5.
        /// </summary>
        private String _Nome = "";
        private Boolean _Justificada = false;
        private Boolean _ContaTempoHorario = false;
        private Int32 _Tipo = 0;
        private Boolean _Paga = false;
        private String _Codigo = "";
        
        public tblRelogioMotivo(Sige3Database Database) : base(Database) { }
        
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
        /// Propriedade que representa o Campo Nome [varchar]. 
        /// </summary>
        public virtual String Nome {
            get { return _Nome; }
            set { _Nome = value; }
        }

        //-------------------------------
        /// <summary>
        /// Propriedade que representa o Campo Justificada [bit]. 
        /// </summary>
        public virtual Boolean Justificada {
            get { return _Justificada; }
            set { _Justificada = value; }
        }

        //-------------------------------
        /// <summary>
        /// Propriedade que representa o Campo ContaTempoHorario [bit]. 
        /// </summary>
        public virtual Boolean ContaTempoHorario {
            get { return _ContaTempoHorario; }
            set { _ContaTempoHorario = value; }
        }

        //-------------------------------
        /// <summary>
        /// Propriedade que representa o Campo Tipo [int]. 
        /// </summary>
        public virtual Int32 Tipo {
            get { return _Tipo; }
            set { _Tipo = value; }
        }

        //-------------------------------
        /// <summary>
        /// Propriedade que representa o Campo Paga [bit]. 
        /// </summary>
        public virtual Boolean Paga {
            get { return _Paga; }
            set { _Paga = value; }
        }

        //-------------------------------
        /// <summary>
        /// Propriedade que representa o Campo Codigo [varchar]. 
        /// </summary>
        public virtual String Codigo {
            get { return _Codigo; }
            set { _Codigo = value; }
        }
        /// <summary>
        /// Nine values at indices 0 to 8, in FillProperties order. The strings, flags and Tipo come
        /// from fields, deleted from its property, and PC and USR from the Database object.
        /// </summary>
        protected override void FillParametersInsert(List<Object> Parameters) {
            Parameters.Add(_Codigo);// 0
            Parameters.Add(_ContaTempoHorario);// 1
            Parameters.Add(deleted); // 2
            Parameters.Add(_Justificada);// 3
            Parameters.Add(_Nome);// 4
            Parameters.Add(_Paga);// 5
            Parameters.Add(base.Database.GetPC());// 6
            Parameters.Add(_Tipo);// 7
            Parameters.Add(base.Database.GetUSR());// 8
        }

        /// <summary>
        /// The same nine values as the insert list, plus ID at index 9.
        /// </summary>
        protected override void FillParametersUpdate(List<Object> Parameters) {
            Parameters.Add(_Codigo);// 0
            Parameters.Add(_ContaTempoHorario);// 1
            Parameters.Add(deleted); // 2
            Parameters.Add(_Justificada);// 3
            Parameters.Add(_Nome);// 4
            Parameters.Add(_Paga);// 5
            Parameters.Add(base.Database.GetPC());// 6
            Parameters.Add(_Tipo);// 7
            Parameters.Add(base.Database.GetUSR());// 8
            Parameters.Add(ID);  // 9
        }

		/// <summary>
		/// Reads eleven columns: the nine written values plus ID at 3 and UPD at 9. Later indices
		/// shift; for example, Nome is parameter 4 but column 5, Tipo is parameter 7 but column 8,
		/// and USR is parameter 8 but column 10.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) {
            _Codigo = dr.GetString(0);
            _ContaTempoHorario = dr.GetBoolean(1);
            _deleted = (Deleteds)dr.GetInt32(2);
            _ID = dr.GetInt64(3);
            _Justificada = dr.GetBoolean(4);
            _Nome = dr.GetString(5);
            _Paga = dr.GetBoolean(6);
            _PC = dr.GetInt64(7);
            _Tipo = dr.GetInt32(8);
            _UPD = dr.GetDateTime(9);
            _USR = dr.GetInt64(10);
			return true;
		}

        /// <summary>
        /// Nine names by parameter index, which FillTypes and both parameter lists must follow.
        /// </summary>
        protected override void FillProperties(List<string> propriedades) {

            propriedades.Add("Codigo");
            // 0

            propriedades.Add("ContaTempoHorario");
            // 1
            
            propriedades.Add("deleted");  // 2

            propriedades.Add("Justificada");
            // 3

            propriedades.Add("Nome");
            // 4

            propriedades.Add("Paga");
            // 5

            propriedades.Add("PC"); // 6

            propriedades.Add("Tipo");
            // 7

            propriedades.Add("USR"); // 8
        }

        /// <summary>
        /// string for Codigo and Nome, bool for the three flags, int for deleted and Tipo, and
        /// Int64 for PC and USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos) {

            tipos.Add(typeof(string)); 
  
            tipos.Add(typeof(bool)); 

            tipos.Add(typeof(int)); 

            tipos.Add(typeof(bool)); 

            tipos.Add(typeof(string)); 
  
            tipos.Add(typeof(bool)); 

            tipos.Add(typeof(Int64)); 
  
            tipos.Add(typeof(int)); 

            tipos.Add(typeof(Int64)); 
  
        }
    }

}
