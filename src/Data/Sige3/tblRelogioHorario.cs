/*
 * Holds one tblRelogioHorario row: two DateTime times, seven Boolean flags Seg to Dom, a DiaSemana
 * integer and three Int64 references, plus ID, deleted and audit fields. InitFromReader loads
 * eighteen columns by index. The FillParameters methods emit sixteen positional values, and update
 * appends ID. FillProperties and FillTypes name and type those sixteen positions. refUtilizador is
 * written through SetReference and both times through GetValidDateTime. PC and USR are replaced on
 * write by Database values, and UPD is only read. ID also has a second, non-virtual name,
 * RelogioHorarioID.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3 {

    [Serializable]
    public abstract class tblRelogioHorario : DBEntityBase<Sige3Database> {
        private Int64 _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private DateTime _UPD = new DateTime(1800, 1, 1, 0, 0, 0);
        private Int64 _PC = 0;
        private Int64 _USR = 0;
        /// <summary>
        /// The only reference that both parameter lists pass through SetReference.
        /// refUtilizadorGrupo and refRelogioPerfilHorario are sent as raw values.
        /// </summary>
        private Int64 _refUtilizador = 0;
        /// <summary>
        /// HoraIni and HoraFim start at 1 Jan 1800. Every list puts HoraFim before HoraIni, at
        /// positions 3 and 4.
        /// </summary>
        private DateTime _HoraIni = new DateTime(1800, 1, 1, 0, 0, 0);
        private DateTime _HoraFim = new DateTime(1800, 1, 1, 0, 0, 0);
        private Int64 _refUtilizadorGrupo = 0;
        /// <summary>
        /// Seven independent flags. In every list they appear in the order Dom, Qua, Qui, Sab, Seg,
        /// Sex, Ter, not in declaration order, so adding or moving one means checking all five
        /// lists.
        /// </summary>
        private Boolean _Seg = false;
        private Boolean _Ter = false;
        private Boolean _Qua = false;
        private Boolean _Qui = false;
        private Boolean _Sex = false;
        private Boolean _Sab = false;
        private Boolean _Dom = false;
        private Int32 _DiaSemana = 0;
        private Int64 _refRelogioPerfilHorario = 0;
        
        public tblRelogioHorario(Sige3Database Database) : base(Database) { }
        
        //-------------------------------
        /// <summary>
        /// Propriedade que representa o campo ID - [bigint]. 
        /// </summary>
        public override  Int64 ID {
            get { return _ID; }
            set { _ID = value; }
        }
        
        //-------------------------------
        public Int64 RelogioHorarioID {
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
        /// Propriedade que representa o Campo HoraIni [datetime]. 
        /// </summary>
        public virtual DateTime HoraIni {
            get { return _HoraIni; }
            set { _HoraIni = value; }
        }

        //-------------------------------
        /// <summary>
        /// Propriedade que representa o Campo HoraFim [datetime]. 
        /// </summary>
        public virtual DateTime HoraFim {
            get { return _HoraFim; }
            set { _HoraFim = value; }
        }

        //-------------------------------
        /// <summary>
        /// Propriedade que representa o Campo refUtilizadorGrupo [bigint]. 
        /// </summary>
        public virtual Int64 refUtilizadorGrupo {
            get { return _refUtilizadorGrupo; }
            set { _refUtilizadorGrupo = value; }
        }

        //-------------------------------
        /// <summary>
        /// Propriedade que representa o Campo Seg [bit]. 
        /// </summary>
        public virtual Boolean Seg {
            get { return _Seg; }
            set { _Seg = value; }
        }

        //-------------------------------
        /// <summary>
        /// Propriedade que representa o Campo Ter [bit]. 
        /// </summary>
        public virtual Boolean Ter {
            get { return _Ter; }
            set { _Ter = value; }
        }

        //-------------------------------
        /// <summary>
        /// Propriedade que representa o Campo Qua [bit]. 
        /// </summary>
        public virtual Boolean Qua {
            get { return _Qua; }
            set { _Qua = value; }
        }

        //-------------------------------
        /// <summary>
        /// Propriedade que representa o Campo Qui [bit]. 
        /// </summary>
        public virtual Boolean Qui {
            get { return _Qui; }
            set { _Qui = value; }
        }

        //-------------------------------
        /// <summary>
        /// Propriedade que representa o Campo Sex [bit]. 
        /// </summary>
        public virtual Boolean Sex {
            get { return _Sex; }
            set { _Sex = value; }
        }

        //-------------------------------
        /// <summary>
        /// Propriedade que representa o Campo Sab [bit]. 
        /// </summary>
        public virtual Boolean Sab {
            get { return _Sab; }
            set { _Sab = value; }
        }

        //-------------------------------
        /// <summary>
        /// Propriedade que representa o Campo Dom [bit]. 
        /// </summary>
        public virtual Boolean Dom {
            get { return _Dom; }
            set { _Dom = value; }
        }

        //-------------------------------
        /// <summary>
        /// Propriedade que representa o Campo DiaSemana [int]. 
        /// </summary>
        public virtual Int32 DiaSemana {
            get { return _DiaSemana; }
            set { _DiaSemana = value; }
        }

        //-------------------------------
        /// <summary>
        /// Propriedade que representa o Campo refRelogioPerfilHorario [bigint]. 
        /// </summary>
        public virtual Int64 refRelogioPerfilHorario {
            get { return _refRelogioPerfilHorario; }
            set { _refRelogioPerfilHorario = value; }
        }
        /// <summary>
        /// Sixteen values at indices 0 to 15, in FillProperties order. deleted goes through its
        /// property, the two times through GetValidDateTime, refUtilizador through SetReference,
        /// and PC and USR come from the Database object. The other fields are sent as they are.
        /// </summary>
        protected override void FillParametersInsert(List<Object> Parameters) {
            Parameters.Add(deleted); // 0
            Parameters.Add(_DiaSemana);// 1
            Parameters.Add(_Dom);// 2
            Parameters.Add(base.GetValidDateTime(_HoraFim));// 3
            Parameters.Add(base.GetValidDateTime(_HoraIni));// 4
            Parameters.Add(base.Database.GetPC());// 5
            Parameters.Add(_Qua);// 6
            Parameters.Add(_Qui);// 7
            Parameters.Add(_refRelogioPerfilHorario);// 8
            Parameters.Add(base.SetReference(_refUtilizador));// 9
            Parameters.Add(_refUtilizadorGrupo);// 10
            Parameters.Add(_Sab);// 11
            Parameters.Add(_Seg);// 12
            Parameters.Add(_Sex);// 13
            Parameters.Add(_Ter);// 14
            Parameters.Add(base.Database.GetUSR());// 15
        }

        /// <summary>
        /// The same sixteen values as the insert list, plus ID at index 16.
        /// </summary>
        protected override void FillParametersUpdate(List<Object> Parameters) {
            Parameters.Add(deleted); // 0
            Parameters.Add(_DiaSemana);// 1
            Parameters.Add(_Dom);// 2
            Parameters.Add(base.GetValidDateTime(_HoraFim));// 3
            Parameters.Add(base.GetValidDateTime(_HoraIni));// 4
            Parameters.Add(base.Database.GetPC());// 5
            Parameters.Add(_Qua);// 6
            Parameters.Add(_Qui);// 7
            Parameters.Add(_refRelogioPerfilHorario);// 8
            Parameters.Add(base.SetReference(_refUtilizador));// 9
            Parameters.Add(_refUtilizadorGrupo);// 10
            Parameters.Add(_Sab);// 11
            Parameters.Add(_Seg);// 12
            Parameters.Add(_Sex);// 13
            Parameters.Add(_Ter);// 14
            Parameters.Add(base.Database.GetUSR());// 15
            Parameters.Add(ID);  // 16
        }

		/// <summary>
		/// Reads eighteen columns. ID is read at 11, between refUtilizadorGrupo and Sab, rather
		/// than near the start as in the other entities here. UPD is read at 16. Reader indices
		/// equal parameter indices up to 10, then run one ahead: Sab is parameter 11 but column 12,
		/// and Ter is parameter 14 but column 15. USR is two ahead, at column 17.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) {
            _deleted = (Deleteds)dr.GetInt32(0);
            _DiaSemana = dr.GetInt32(1);
            _Dom = dr.GetBoolean(2);
            _HoraFim = dr.GetDateTime(3);
            _HoraIni = dr.GetDateTime(4);
            _PC = dr.GetInt64(5);
            _Qua = dr.GetBoolean(6);
            _Qui = dr.GetBoolean(7);
            _refRelogioPerfilHorario = dr.GetInt64(8);
            _refUtilizador = dr.GetInt64(9);
            _refUtilizadorGrupo = dr.GetInt64(10);
            _ID = dr.GetInt64(11);
            _Sab = dr.GetBoolean(12);
            _Seg = dr.GetBoolean(13);
            _Sex = dr.GetBoolean(14);
            _Ter = dr.GetBoolean(15);
            _UPD = dr.GetDateTime(16);
            _USR = dr.GetInt64(17);
			return true;
		}

        /// <summary>
        /// Sixteen names by parameter index, matching FillTypes and both parameter lists entry for
        /// entry.
        /// </summary>
        protected override void FillProperties(List<string> propriedades) {

            propriedades.Add("deleted");  // 0

            propriedades.Add("DiaSemana");
            // 1

            propriedades.Add("Dom");
            // 2

            propriedades.Add("HoraFim");
            // 3

            propriedades.Add("HoraIni");
            // 4

            propriedades.Add("PC"); // 5

            propriedades.Add("Qua");
            // 6

            propriedades.Add("Qui");
            // 7

            propriedades.Add("refRelogioPerfilHorario");
            // 8

            propriedades.Add("refUtilizador");
            // 9

            propriedades.Add("refUtilizadorGrupo");
            // 10

            propriedades.Add("Sab");
            // 11

            propriedades.Add("Seg");
            // 12

            propriedades.Add("Sex");
            // 13

            propriedades.Add("Ter");
            // 14

            propriedades.Add("USR"); // 15
        }

        /// <summary>
        /// int for deleted and DiaSemana, DateTime for HoraFim and HoraIni, bool for the seven
        /// flags, and Int64 for PC, the three references and USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos) {

            tipos.Add(typeof(int)); 

            tipos.Add(typeof(int)); 

            tipos.Add(typeof(bool)); 

            tipos.Add(typeof(DateTime)); 
  
            tipos.Add(typeof(DateTime)); 
  
            tipos.Add(typeof(Int64)); 

            tipos.Add(typeof(bool)); 

            tipos.Add(typeof(bool)); 

            tipos.Add(typeof(Int64)); 
  
            tipos.Add(typeof(Int64)); 
  
            tipos.Add(typeof(Int64)); 

            tipos.Add(typeof(bool)); 

            tipos.Add(typeof(bool)); 

            tipos.Add(typeof(bool)); 

            tipos.Add(typeof(bool)); 

            tipos.Add(typeof(Int64)); 
  
        }
    } 
}
