/*
 * Holds one tblRelogioHoraExtraMovimentos row: two Int64 references, refHoraExtra and
 * refUtilizadorAcesso, plus ID, deleted and audit fields. InitFromReader loads seven columns by
 * index, and the FillParameters methods emit five positional values, with ID appended for update.
 * FillProperties and FillTypes describe those five positions. UPD is only read; PC and USR are
 * read but come from the Database object when writing.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3 {

    [Serializable]
    public abstract class tblRelogioHoraExtraMovimentos : DBEntityBase<Sige3Database> {
        private Int64 _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private DateTime _UPD = new DateTime(1800, 1, 1, 0, 0, 0);
        private Int64 _PC = 0;
        private Int64 _USR = 0;
        private Int64 _refHoraExtra = 0;
        private Int64 _refUtilizadorAcesso = 0;
        
        public tblRelogioHoraExtraMovimentos(Sige3Database Database) : base(Database) { }
        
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
        /// Propriedade que representa o Campo refHoraExtra [bigint]. 
        /// </summary>
        public virtual Int64 refHoraExtra {
            get { return _refHoraExtra; }
            set { _refHoraExtra = value; }
        }

        //-------------------------------
        /// <summary>
        /// Propriedade que representa o Campo refUtilizadorAcesso [bigint]. 
        /// </summary>
        public virtual Int64 refUtilizadorAcesso {
            get { return _refUtilizadorAcesso; }
            set { _refUtilizadorAcesso = value; }
        }
        /// <summary>
        /// Five values in FillProperties order: deleted through its property, PC and USR from the
        /// Database object, and the two references straight from their fields.
        /// </summary>
        protected override void FillParametersInsert(List<Object> Parameters) {
            Parameters.Add(deleted); // 0
            Parameters.Add(base.Database.GetPC());// 1
            Parameters.Add(_refHoraExtra);// 2
            Parameters.Add(_refUtilizadorAcesso);// 3
            Parameters.Add(base.Database.GetUSR());// 4
        }

        /// <summary>
        /// The same five values as the insert list, with ID appended at index 5.
        /// </summary>
        protected override void FillParametersUpdate(List<Object> Parameters) {
            Parameters.Add(deleted); // 0
            Parameters.Add(base.Database.GetPC());// 1
            Parameters.Add(_refHoraExtra);// 2
            Parameters.Add(_refUtilizadorAcesso);// 3
            Parameters.Add(base.Database.GetUSR());// 4
            Parameters.Add(ID);  // 5
        }

		/// <summary>
		/// Reads seven columns: the five written values plus ID at 1 and UPD at 5. For example,
		/// refHoraExtra is column 3 but parameter 2, and USR is column 6 but parameter 4.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) {
            _deleted = (Deleteds)dr.GetInt32(0);
            _ID = dr.GetInt64(1);
            _PC = dr.GetInt64(2);
            _refHoraExtra = dr.GetInt64(3);
            _refUtilizadorAcesso = dr.GetInt64(4);
            _UPD = dr.GetDateTime(5);
            _USR = dr.GetInt64(6);
			return true;
		}

        /// <summary>
        /// Five names by parameter index. They must line up with FillTypes and both parameter
        /// lists.
        /// </summary>
        protected override void FillProperties(List<string> propriedades) {

            propriedades.Add("deleted");  // 0

            propriedades.Add("PC"); // 1

            propriedades.Add("refHoraExtra");
            // 2

            propriedades.Add("refUtilizadorAcesso");
            // 3

            propriedades.Add("USR"); // 4
        }

        /// <summary>
        /// int for deleted, then Int64 for PC, the two references and USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos) {

            tipos.Add(typeof(int)); 

            tipos.Add(typeof(Int64)); 
  
            tipos.Add(typeof(Int64)); 
  
            tipos.Add(typeof(Int64)); 
  
            tipos.Add(typeof(Int64)); 

        }
    }

}
