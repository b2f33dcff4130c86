/*
 * Maps one tblMBClienteTrailer row, which holds a record type, a record count and a processing
 * reference, and loads trailers by that reference. The entity fills insert and update parameter
 * lists, reads itself from a data reader by ordinal, and lists column names and types in one
 * alphabetical order for DBEntityBase. The list class forwards a reference value to a stored
 * procedure.
 */
using System;
using System.Collections.Generic;


namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Column order is deleted, NumeroRegistos, PC, refMBProcessamento, TipoRegisto, USR. This is
    /// alphabetical ignoring case, and all four lists depend on it.
    /// </summary>
    [Serializable]
    public abstract class tblMBClienteTrailer : DBEntityBase<Sige3Database>
    {
        // Class Data
        private long _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private long _USR = 0;
        private long _PC = 0;
    
        // Extra Data
        private string _TipoRegisto = "";
        /// <summary>
        /// Stored as int, so the count is limited to the int range.
        /// </summary>
        private int _NumeroRegistos = 0;
        private long _refMBProcessamento = 0;
    
        public tblMBClienteTrailer(Sige3Database Database) : base(Database) { }
    
        public override long ID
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
    
        public virtual long USR
        {
            get { return _USR; }
            set { _USR = value; }
        }
    
        public virtual long PC
        {
            get { return _PC; }
            set { _PC = value; }
        }
    
        public virtual string TipoRegisto
        {
            get { return _TipoRegisto; }
            set { _TipoRegisto = value; }
        }
    
        public virtual int NumeroRegistos
        {
            get { return _NumeroRegistos; }
            set { _NumeroRegistos = value; }
        }
    
        public virtual long refMBProcessamento
        {
            get { return _refMBProcessamento; }
            set { _refMBProcessamento = value; }
        }
    
        /// <summary>
        /// Builds six values. The only date column, UPD, is not sent, so no GetValidDateTime call
        /// is needed. PC and USR come from Database at call time.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
        
            Parameters.Add((int)deleted);
            Parameters.Add(_NumeroRegistos);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refMBProcessamento));
            Parameters.Add(_TipoRegisto);
            Parameters.Add(Database.GetUSR());
        }
    
        /// <summary>
        /// Sends the insert's six values followed by ID, for seven in all.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
        
            Parameters.Add((int)deleted);
            Parameters.Add(_NumeroRegistos);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refMBProcessamento));
            Parameters.Add(_TipoRegisto);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);	
        } 
    
        /// <summary>
        /// Expects eight columns, with ID at ordinal 1 and UPD at ordinal 6, which is one more date
        /// than the parameter lists carry.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _deleted = (Deleteds)dr.GetInt32(0);
		    _ID = dr.GetInt64(1);
		    _NumeroRegistos = dr.GetInt32(2);
		    _PC = dr.GetInt64(3);
		    _refMBProcessamento = dr.GetInt64(4);
		    _TipoRegisto = dr.GetString(5);
		    _UPD = dr.GetDateTime(6);
		    _USR = dr.GetInt64(7);
            return true;
        }
    
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
		    propriedades.Add("NumeroRegistos");
		    propriedades.Add("PC");
		    propriedades.Add("refMBProcessamento");
		    propriedades.Add("TipoRegisto");
		    propriedades.Add("USR");
        }
    
        /// <summary>
        /// Each type matches the name at the same position in FillProperties; deleted is int
        /// because the enum is written as an integer.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(int));
		    tipos.Add(typeof(int));
		    tipos.Add(typeof(long));
		    tipos.Add(typeof(long));
		    tipos.Add(typeof(string));
		    tipos.Add(typeof(long));
        }
    }

    /// <summary>
    /// Loads trailers for one processing reference through the foreign-key procedure.
    /// </summary>
    [Serializable]
    public abstract class tblMBClienteTrailerList<T> : DBEntityListBase<T, Sige3Database>
                                        where T : tblMBClienteTrailer
    {
        public tblMBClienteTrailerList(Sige3Database Database) : base(Database) { }
    
        // Select foreign key
        public void SelectByrefMBProcessamento(long refMBProcessamento)
        {
            LoadFromSP("tblMBClienteTrailer_SelectByrefMBProcessamento", refMBProcessamento);
        }
    }
    // Class

}

// Namespace
