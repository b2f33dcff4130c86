/*
 * Maps tblUpdatesDisponiveis rows to an abstract entity. InitFromReader fills ten fields by
 * ordinal. The FillParameters methods emit eight values for insert, and the same eight plus ID for
 * update. Names, values and types follow one alphabetical column order: AllowUpdate first, Versao
 * last. PC and USR written on save come from Database, and UPD is only read. The list class offers
 * three stored-procedure loads.
 */
using System; 
using System.Collections.Generic; 

namespace QuabeLor.Data.Sige3
{
    /*
    * Updates das aplicações Medc - Milenium - Sige.
    */
    [Serializable]
    public abstract class tblUpdatesDisponiveis : DBEntityBase<Sige3Database>
    {
        private Int64 _ID = 0;
        private String _AppID = "";
        private String _Versao = "";
        /// <summary>
        /// New instances start with AllowUpdate false, and that value is written on insert unless a
        /// caller sets it.
        /// </summary>
        private Boolean _AllowUpdate = false;
        private DateTime _UPD = new DateTime(1800,1,1);
        private Int64 _USR = 0;
        private Int64 _PC = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        /// <summary>
        /// Both date fields start at this fixed constructed value rather than DateTime.MinValue.
        /// </summary>
        private DateTime _Data = new DateTime(1800,1,1);
        /// <summary>
        /// AppID, Versao and EstabelecimentoUID all start as empty strings, not null. Unless set,
        /// empty strings are what get written.
        /// </summary>
        private String _EstabelecimentoUID = "";

        public tblUpdatesDisponiveis(Sige3Database Database)
            : base(Database)
        {
        }

        public override Int64 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        public virtual String AppID
        {
            get
            {
                return _AppID;
            }
            set
            {
                _AppID = value;
            }
        }

        public virtual String Versao
        {
            get
            {
                return _Versao;
            }
            set
            {
                _Versao = value;
            }
        }

        public virtual Boolean AllowUpdate
        {
            get
            {
                return _AllowUpdate;
            }
            set
            {
                _AllowUpdate = value;
            }
        }

        public virtual DateTime UPD
        {
            get
            {
                return _UPD;
            }
            set
            {
                _UPD = value;
            }
        }

        public virtual Int64 USR
        {
            get
            {
                return _USR;
            }
            set
            {
                _USR = value;
            }
        }

        public virtual Int64 PC
        {
            get
            {
                return _PC;
            }
            set
            {
                _PC = value;
            }
        }

        public override Deleteds deleted
        {
            get
            {
                return _deleted;
            }
            set
            {
                _deleted = value;
            }
        }

        public virtual DateTime Data
        {
            get
            {
                return _Data;
            }
            set
            {
                _Data = value;
            }
        }

        public virtual String EstabelecimentoUID
        {
            get
            {
                return _EstabelecimentoUID;
            }
            set
            {
                _EstabelecimentoUID = value;
            }
        }


        /// <summary>
        /// Builds eight values at indexes 0 to 7: AllowUpdate, AppID, Data, deleted as int,
        /// EstabelecimentoUID, PC, USR and Versao. ID is omitted, and PC and USR come from Database
        /// rather than from the fields.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(_AllowUpdate); //@AllowUpdate
            Parameters.Add(_AppID); //@AppID
            // Data goes through the inherited GetValidDateTime helper before being added.
            Parameters.Add(GetValidDateTime(_Data)); //@Data
            Parameters.Add((int)deleted); //@deleted
            Parameters.Add(_EstabelecimentoUID); //@EstabelecimentoUID
            Parameters.Add(Database.GetPC()); //@PC
            Parameters.Add(Database.GetUSR()); //@USR
            Parameters.Add(_Versao); //@Versao
       }

        /// <summary>
        /// Sends the insert values in the same order, then ID at index 8. Keeping the two lists in
        /// step matters, because values are matched by position.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(_AllowUpdate); //@AllowUpdate
            Parameters.Add(_AppID); //@AppID
            Parameters.Add(GetValidDateTime(_Data)); //@Data
            Parameters.Add((int)deleted); //@deleted
            Parameters.Add(_EstabelecimentoUID); //@EstabelecimentoUID
            Parameters.Add(Database.GetPC()); //@PC
            Parameters.Add(Database.GetUSR()); //@USR
            Parameters.Add(_Versao); //@Versao
            Parameters.Add(ID);
       }

        /// <summary>
        /// Reads ordinals 0 to 9 in alphabetical order, including ID at ordinal 5 and UPD at
        /// ordinal 7, which are never written. For example, ordinal 0 is read with GetBoolean and
        /// ordinal 3 with GetInt32. The method always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _AllowUpdate = dr.GetBoolean(0);
            _AppID = dr.GetString(1);
            _Data = dr.GetDateTime(2);
            // deleted is stored as an int and cast to Deleteds with no range check.
            _deleted = (Deleteds)dr.GetInt32(3);
            _EstabelecimentoUID = dr.GetString(4);
            _ID = dr.GetInt64(5);
            _PC = dr.GetInt64(6);
            _UPD = dr.GetDateTime(7);
            _USR = dr.GetInt64(8);
            _Versao = dr.GetString(9);

            return true;
        }


        /// <summary>
        /// Lists the eight written properties at the same positions as the insert values.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("AllowUpdate");
            propriedades.Add("AppID");
            propriedades.Add("Data");
            propriedades.Add("deleted");
            propriedades.Add("EstabelecimentoUID");
            propriedades.Add("PC");
            propriedades.Add("USR");
            propriedades.Add("Versao");
        }
        /// <summary>
        /// Gives one type per name above, by index: bool, string, DateTime, int for deleted,
        /// string, long for PC and USR, and string for Versao.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(bool));
            tipos.Add(typeof(string));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(string));
        }
    }


    [Serializable]
    public abstract class tblUpdatesDisponiveisList<T> : DBEntityListBase<T, Sige3Database> where T : tblUpdatesDisponiveis
    {
        public tblUpdatesDisponiveisList(Sige3Database Database)
            : base(Database)
        {
        }

        public void SelectAllOrderByData()
        {
            LoadFromSP("tblUpdatesDisponiveis_clist_SelectAllOrderByData");
        }

        /// <summary>
        /// Passes a single ID to a procedure whose name indicates deleted rows are included. Which
        /// rows it actually returns is decided by the procedure.
        /// </summary>
        public void SelectIncludingDeleteds(Int64 ID)
        {
            LoadFromSP("tblUpdatesDisponiveis_clist_SelectIncludingDeleteds", ID);
        }

        /// <summary>
        /// Takes no arguments; which rows count as new is decided inside the procedure.
        /// </summary>
        public void SelectNewUpdates()
        {
            LoadFromSP("tblUpdatesDisponiveis_clist_SelectNewUpdates");
        }
    }
}
