/*
 * Holds one tblRelogioHoraExtra row: a date, a minute count, an Obs string and two Int64
 * references, plus ID, deleted and audit fields. InitFromReader loads ten columns by index. The
 * two FillParameters methods emit eight positional values, and the update list also appends ID.
 * FillProperties and FillTypes name and type those eight positions. UPD is only loaded; PC and USR
 * are loaded but replaced on write by values from the Database object.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3 {

    [Serializable]
    public abstract class tblRelogioHoraExtra : DBEntityBase<Sige3Database> {
        private Int64 _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private DateTime _UPD = new DateTime(1800, 1, 1, 0, 0, 0);
        private Int64 _PC = 0;
        private Int64 _USR = 0;
        private Int64 _refUtilizador = 0;
        /// <summary>
        /// Starts at 1 Jan 1800. Both parameter lists pass it through GetValidDateTime instead of
        /// sending the field directly.
        /// </summary>
        private DateTime _Data = new DateTime(1800, 1, 1, 0, 0, 0);
        private Int32 _Minutos = 0;
        private Int64 _refOperador = 0;
        /// <summary>
        /// Starts as an empty string. It is loaded with GetString from column 4 and written as
        /// parameter 3.
        /// </summary>
        private String _Obs = "";
        
        public tblRelogioHoraExtra(Sige3Database Database) : base(Database) { }
        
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
        /// Propriedade que representa o Campo refUtilizador [bigint]. 
        /// </summary>
        public virtual Int64 refUtilizador {
            get { return _refUtilizador; }
            set { _refUtilizador = value; }
        }

        //-------------------------------
        /// <summary>
        /// Propriedade que representa o Campo Data [datetime]. 
        /// </summary>
        public virtual DateTime Data {
            get { return _Data; }
            set { _Data = value; }
        }

        //-------------------------------
        /// <summary>
        /// Propriedade que representa o Campo Minutos [int]. 
        /// </summary>
        public virtual Int32 Minutos {
            get { return _Minutos; }
            set { _Minutos = value; }
        }

        //-------------------------------
        /// <summary>
        /// Propriedade que representa o Campo refOperador [bigint]. 
        /// </summary>
        public virtual Int64 refOperador {
            get { return _refOperador; }
            set { _refOperador = value; }
        }

        //-------------------------------
        /// <summary>
        /// Propriedade que representa o Campo Obs [varchar]. 
        /// </summary>
        public virtual String Obs {
            get { return _Obs; }
            set { _Obs = value; }
        }
        /// <summary>
        /// Eight values at indices 0 to 7, in FillProperties order. Data goes through
        /// GetValidDateTime, PC and USR come from the Database object, and ID and UPD are left out.
        /// </summary>
        protected override void FillParametersInsert(List<Object> Parameters) {
            Parameters.Add(base.GetValidDateTime(_Data));// 0
            Parameters.Add(deleted); // 1
            Parameters.Add(_Minutos);// 2
            Parameters.Add(_Obs);// 3
            Parameters.Add(base.Database.GetPC());// 4
            Parameters.Add(_refOperador);// 5
            Parameters.Add(_refUtilizador);// 6
            Parameters.Add(base.Database.GetUSR());// 7
        }

        /// <summary>
        /// The same eight values as the insert list, plus ID at index 8, the last position.
        /// </summary>
        protected override void FillParametersUpdate(List<Object> Parameters) {
            Parameters.Add(base.GetValidDateTime(_Data));// 0
            Parameters.Add(deleted); // 1
            Parameters.Add(_Minutos);// 2
            Parameters.Add(_Obs);// 3
            Parameters.Add(base.Database.GetPC());// 4
            Parameters.Add(_refOperador);// 5
            Parameters.Add(_refUtilizador);// 6
            Parameters.Add(base.Database.GetUSR());// 7
            Parameters.Add(ID);  // 8
        }

		/// <summary>
		/// Reads ten columns: the eight written values plus ID at 2 and UPD at 8. Reader and
		/// parameter indices therefore diverge after Data and deleted; for example, Minutos is
		/// column 3 but parameter 2, and refUtilizador is column 7 but parameter 6.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) {
            _Data = dr.GetDateTime(0);
            _deleted = (Deleteds)dr.GetInt32(1);
            _ID = dr.GetInt64(2);
            _Minutos = dr.GetInt32(3);
            _Obs = dr.GetString(4);
            _PC = dr.GetInt64(5);
            _refOperador = dr.GetInt64(6);
            _refUtilizador = dr.GetInt64(7);
            _UPD = dr.GetDateTime(8);
            _USR = dr.GetInt64(9);
			return true;
		}

        /// <summary>
        /// Names the eight written values by parameter index, in step with FillTypes and both
        /// parameter lists.
        /// </summary>
        protected override void FillProperties(List<string> propriedades) {

            propriedades.Add("Data");
            // 0
            
            propriedades.Add("deleted");  // 1

            propriedades.Add("Minutos");
            // 2

            propriedades.Add("Obs");
            // 3

            propriedades.Add("PC"); // 4

            propriedades.Add("refOperador");
            // 5

            propriedades.Add("refUtilizador");
            // 6

            propriedades.Add("USR"); // 7
        }

        /// <summary>
        /// Types by the same index: DateTime for Data, int for deleted and Minutos, string for Obs,
        /// and Int64 for PC, refOperador, refUtilizador and USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos) {

            tipos.Add(typeof(DateTime)); 
  
            tipos.Add(typeof(int)); 

            tipos.Add(typeof(int)); 

            tipos.Add(typeof(string)); 
  
            tipos.Add(typeof(Int64)); 

            tipos.Add(typeof(Int64)); 
  
            tipos.Add(typeof(Int64)); 
  
            tipos.Add(typeof(Int64)); 

        }
    }

}
