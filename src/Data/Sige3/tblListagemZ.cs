/*
 * Maps one tblListagemZ row to an object and loads groups of such rows through stored procedures.
 * The entity turns its fields into ordered parameter lists for insert and update. It also rebuilds
 * itself from a data reader by column position, and reports column names and types in the same
 * order as the insert values, for use by DBEntityBase. The list class fills itself by passing a
 * stored procedure name and its arguments to LoadFromSP. Both classes are abstract, so callers
 * work with concrete subclasses, and the list's type parameter must derive from the entity.
 */
using System;
using System.Collections.Generic;


namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Columns are handled in alphabetical order of their names (Data, deleted, Num, PC,
    /// refOperador, refPosto, USR). A new column must go at the same position in both parameter
    /// methods, FillProperties and FillTypes, and the reader ordinals after it must shift by one.
    /// </summary>
    [Serializable]
    public abstract class tblListagemZ : DBEntityBase<Sige3Database>
    {
        // Class Data
        private long _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        /// <summary>
        /// Dates start at 1 January 1800, so an unset date has a fixed, known value rather than
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private long _USR = 0;
        private long _PC = 0;
    
        // Extra Data
        private long _refPosto = 0;
        private DateTime _Data = new DateTime(1800, 1, 1);
        private int _Num = 0;
        private long _refOperador = 0;
    
        public tblListagemZ(Sige3Database Database) : base(Database) { }
    
        public override long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
    
        /// <summary>
        /// Second name for the same _ID field as ID, so setting either one changes both.
        /// </summary>
        public long ListagemZID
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
    
        public virtual long refPosto
        {
            get { return _refPosto; }
            set { _refPosto = value; }
        }
    
        public virtual DateTime Data
        {
            get { return _Data; }
            set { _Data = value; }
        }
    
        public virtual int Num
        {
            get { return _Num; }
            set { _Num = value; }
        }
    
        public virtual long refOperador
        {
            get { return _refOperador; }
            set { _refOperador = value; }
        }
    
        /// <summary>
        /// Builds the seven insert values. ID and UPD are not sent. PC and USR are taken from the
        /// Database object at call time, not from the _PC and _USR fields, so setting those
        /// properties does not change what is written.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(GetValidDateTime(_Data));
            Parameters.Add((int)deleted);
            Parameters.Add(_Num);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refOperador));
            Parameters.Add(SetReference(_refPosto));
            Parameters.Add(Database.GetUSR());
        }
    
        /// <summary>
        /// Sends the same seven values in the same order as the insert, then ID as the eighth;
        /// saving row 42 ends the list with 42. Change this method whenever the insert list
        /// changes.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(GetValidDateTime(_Data));
            Parameters.Add((int)deleted);
            Parameters.Add(_Num);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refOperador));
            Parameters.Add(SetReference(_refPosto));
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);	
        } 
    
        /// <summary>
        /// Reads by ordinal, so every stored procedure that feeds this must return columns in this
        /// alphabetical order. Unlike the parameter lists, that order includes ID at position 2 and
        /// UPD at position 7. A reordered result set would put values into the wrong fields or make
        /// a typed getter fail.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _Data = dr.GetDateTime(0);
		    // The stored integer is cast straight back to Deleteds, matching the (int) cast used
		    // when writing.
		    _deleted = (Deleteds)dr.GetInt32(1);
		    _ID = dr.GetInt64(2);
		    _Num = dr.GetInt32(3);
		    _PC = dr.GetInt64(4);
		    _refOperador = dr.GetInt64(5);
		    _refPosto = dr.GetInt64(6);
		    _UPD = dr.GetDateTime(7);
		    _USR = dr.GetInt64(8);
            return true;
        }
    
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Data");
		    propriedades.Add("deleted");
		    propriedades.Add("Num");
		    propriedades.Add("PC");
		    propriedades.Add("refOperador");
		    propriedades.Add("refPosto");
		    propriedades.Add("USR");
        }
    
        /// <summary>
        /// Gives one type per name in FillProperties, position by position: Data is DateTime,
        /// deleted and Num are int, and PC, refOperador, refPosto and USR are long.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(DateTime));
		    tipos.Add(typeof(int));
		    tipos.Add(typeof(int));
		    tipos.Add(typeof(long));
		    tipos.Add(typeof(long));
		    tipos.Add(typeof(long));
		    tipos.Add(typeof(long));
        }
    }

    /// <summary>
    /// Each method here only names a stored procedure and forwards its arguments by position to
    /// LoadFromSP, so the argument order must match the procedure's parameter order.
    /// </summary>
    [Serializable]
    public abstract class tblListagemZList<T> : DBEntityListBase<T, Sige3Database>
                                        where T : tblListagemZ
    {
        public tblListagemZList(Sige3Database Database) : base(Database) { }
    
        // Select foreign key
        public void SelectByrefPosto(long refPosto)
        {
            LoadFromSP("tblListagemZ_SelectByrefPosto", refPosto);
        }
    
        // Select foreign key
        public void SelectByrefOperador(long refOperador)
        {
            LoadFromSP("tblListagemZ_SelectByrefOperador", refOperador);
        }
    
        // List Data
                // Select row from stored procedure
        public void SelectRowAll1()
        {
            LoadFromSP("tblListagemZ_clist_SelectRowAll1");
        }
        // Select row from stored procedure
        public void SelectRowByOperador(long ID)
        {
            LoadFromSP("tblListagemZ_clist_SelectRowByOperador", ID);
        }
        // Select row from stored procedure
        public void SelectRowByPosto(long ID)
        {
            LoadFromSP("tblListagemZ_clist_SelectRowByPosto", ID);
        }
        // Select row from stored procedure
        public void SelectRowByPostoData(long ID, DateTime datai, DateTime dataf)
        {
            // Passes ID, datai and dataf to the procedure in that order.
            LoadFromSP("tblListagemZ_clist_SelectRowByPostoData", ID, datai, dataf);
        }
    }
    // Class

}

// Namespace
