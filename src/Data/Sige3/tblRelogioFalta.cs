/*
 * Holds one tblRelogioFalta row as typed fields: four flags, a Tipo integer and several Int64
 * references. InitFromReader fills every field from a reader by fixed column index.
 * FillParametersInsert and FillParametersUpdate emit positional value lists, and FillProperties
 * and FillTypes describe the same positions by name and type. These four lists must stay in step,
 * so index n means the same value in each; the update list also appends ID. PC and USR are read
 * in, but on write they are replaced by values taken from the Database object.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3 {

    [Serializable]
    public abstract class tblRelogioFalta : DBEntityBase<Sige3Database> {
        /// <summary>
        /// Identity. It is loaded from column 2 and is written only by the update list, as its
        /// final parameter.
        /// </summary>
        private Int64 _ID = 0;
        /// <summary>
        /// Starts as NotDeleted. It is loaded by casting the stored int, and both parameter lists
        /// send it through the virtual deleted property.
        /// </summary>
        private Deleteds _deleted = Deleteds.NotDeleted;
        /// <summary>
        /// Only ever loaded from the reader. Neither parameter list includes it, so setting UPD
        /// does not change what is sent.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1, 0, 0, 0);
        /// <summary>
        /// Loaded from column 5. Insert and update send base.Database.GetPC() in its place, so
        /// setting this property does not change the written value.
        /// </summary>
        private Int64 _PC = 0;
        /// <summary>
        /// Loaded from column 11. Insert and update send base.Database.GetUSR() instead of this
        /// field.
        /// </summary>
        private Int64 _USR = 0;
        private Int64 _refUtilizador = 0;
        private Int64 _refUtilizadorAcesso = 0;
        private Boolean _Justificada = false;
        private Boolean _ContaTempoHorario = false;
        private Int64 _refRelogioRegisto = 0;
        private Boolean _Paga = false;
        private Int32 _Tipo = 0;
        
        public tblRelogioFalta(Sige3Database Database) : base(Database) { }
        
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
        /// Propriedade que representa o Campo refUtilizadorAcesso [bigint]. 
        /// </summary>
        public virtual Int64 refUtilizadorAcesso {
            get { return _refUtilizadorAcesso; }
            set { _refUtilizadorAcesso = value; }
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
        /// Propriedade que representa o Campo refRelogioRegisto [bigint]. 
        /// </summary>
        public virtual Int64 refRelogioRegisto {
            get { return _refRelogioRegisto; }
            set { _refRelogioRegisto = value; }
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
        /// Propriedade que representa o Campo Tipo [int]. 
        /// </summary>
        public virtual Int32 Tipo {
            get { return _Tipo; }
            set { _Tipo = value; }
        }
        /// <summary>
        /// Ten values at indices 0 to 9, in the same order as FillProperties and FillTypes. All
        /// come from backing fields except deleted, which goes through its property, and PC and
        /// USR, which are fetched from the database object at call time.
        /// </summary>
        protected override void FillParametersInsert(List<Object> Parameters) {
            Parameters.Add(_ContaTempoHorario);// 0
            Parameters.Add(deleted); // 1
            Parameters.Add(_Justificada);// 2
            Parameters.Add(_Paga);// 3
            Parameters.Add(base.Database.GetPC());// 4
            Parameters.Add(_refRelogioRegisto);// 5
            Parameters.Add(_refUtilizador);// 6
            Parameters.Add(_refUtilizadorAcesso);// 7
            Parameters.Add(_Tipo);// 8
            Parameters.Add(base.Database.GetUSR());// 9
        }

        /// <summary>
        /// Same ten values in the same order as the insert list, plus ID at index 10. The update
        /// list is therefore always one entry longer than the property and type lists.
        /// </summary>
        protected override void FillParametersUpdate(List<Object> Parameters) {
            Parameters.Add(_ContaTempoHorario);// 0
            Parameters.Add(deleted); // 1
            Parameters.Add(_Justificada);// 2
            Parameters.Add(_Paga);// 3
            Parameters.Add(base.Database.GetPC());// 4
            Parameters.Add(_refRelogioRegisto);// 5
            Parameters.Add(_refUtilizador);// 6
            Parameters.Add(_refUtilizadorAcesso);// 7
            Parameters.Add(_Tipo);// 8
            Parameters.Add(base.Database.GetUSR());// 9
            Parameters.Add(ID);  // 10
        }

		/// <summary>
		/// Reads twelve columns by fixed index: the ten written values plus ID at 2 and UPD at 10.
		/// This shifts later reader indices away from parameter indices; for example, Paga is
		/// parameter 3 but column 4, and USR is parameter 9 but column 11. Inserting a column means
		/// renumbering every read after it.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) {
            _ContaTempoHorario = dr.GetBoolean(0);
            // The cast accepts any stored int without checking it against the members of Deleteds.
            _deleted = (Deleteds)dr.GetInt32(1);
            _ID = dr.GetInt64(2);
            _Justificada = dr.GetBoolean(3);
            _Paga = dr.GetBoolean(4);
            _PC = dr.GetInt64(5);
            _refRelogioRegisto = dr.GetInt64(6);
            _refUtilizador = dr.GetInt64(7);
            _refUtilizadorAcesso = dr.GetInt64(8);
            _Tipo = dr.GetInt32(9);
            _UPD = dr.GetDateTime(10);
            _USR = dr.GetInt64(11);
			return true;
		}

        /// <summary>
        /// Names the ten written values in parameter order. Position n here, in FillTypes and in
        /// the insert list must describe the same value.
        /// </summary>
        protected override void FillProperties(List<string> propriedades) {

            propriedades.Add("ContaTempoHorario");
            // 0
            
            propriedades.Add("deleted");  // 1

            propriedades.Add("Justificada");
            // 2

            propriedades.Add("Paga");
            // 3

            propriedades.Add("PC"); // 4

            propriedades.Add("refRelogioRegisto");
            // 5

            propriedades.Add("refUtilizador");
            // 6

            propriedades.Add("refUtilizadorAcesso");
            // 7

            propriedades.Add("Tipo");
            // 8

            propriedades.Add("USR"); // 9
        }

        /// <summary>
        /// Types by the same index. deleted is listed as int even though its parameter carries the
        /// Deleteds enum value. Int64 covers PC, the three references and USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos) {

            tipos.Add(typeof(bool)); 
  
            tipos.Add(typeof(int)); 

            tipos.Add(typeof(bool)); 
  
            tipos.Add(typeof(bool)); 

            tipos.Add(typeof(Int64)); 
  
            tipos.Add(typeof(Int64)); 

            tipos.Add(typeof(Int64)); 
  
            tipos.Add(typeof(Int64)); 

            tipos.Add(typeof(int)); 

            tipos.Add(typeof(Int64)); 
  
        }
    }

}
