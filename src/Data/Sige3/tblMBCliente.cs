/*
 * Maps one tblMBCliente row to an object and loads all rows that share a refMBProcessamento value.
 * The entity supplies ordered parameter values for insert and update, fills itself from a reader
 * by ordinal, and lists its column names and types for DBEntityBase, always in the same column
 * order. Amounts are decimal. Dates are passed through GetValidDateTime and the processing
 * reference through SetReference before they are sent.
 */
using System;
using System.Collections.Generic;


namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Column order is alphabetical, ignoring case: CodigoProcessamento, DataInicio, DataLimite,
    /// deleted, MontanteMaximo, MontanteMinimo, PC, Referencia, refMBProcessamento, TipoRegisto,
    /// USR. Referencia therefore comes before refMBProcessamento. The parameter methods,
    /// FillProperties, FillTypes and the reader ordinals all depend on this order.
    /// </summary>
    [Serializable]
    public abstract class tblMBCliente : DBEntityBase<Sige3Database>
    {
        // Class Data
        private long _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private long _USR = 0;
        private long _PC = 0;
    
        // Extra Data
        private string _TipoRegisto = "";
        private int _CodigoProcessamento = 0;
        private string _Referencia = "";
        private DateTime _DataLimite = new DateTime(1800, 1, 1);
        private decimal _MontanteMaximo = new decimal(0);
        private DateTime _DataInicio = new DateTime(1800, 1, 1);
        private decimal _MontanteMinimo = new decimal(0);
        private long _refMBProcessamento = 0;
    
        /// <summary>
        /// The Database passed here is the one the parameter methods later ask for the PC and USR
        /// values.
        /// </summary>
        public tblMBCliente(Sige3Database Database) : base(Database) { }
    
        public override long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
    
        /// <summary>
        /// ID and deleted override base members, so base-class code reads and sets them through
        /// these properties.
        /// </summary>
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
    
        public virtual int CodigoProcessamento
        {
            get { return _CodigoProcessamento; }
            set { _CodigoProcessamento = value; }
        }
    
        public virtual string Referencia
        {
            get { return _Referencia; }
            set { _Referencia = value; }
        }
    
        public virtual DateTime DataLimite
        {
            get { return _DataLimite; }
            set { _DataLimite = value; }
        }
    
        public virtual decimal MontanteMaximo
        {
            get { return _MontanteMaximo; }
            set { _MontanteMaximo = value; }
        }
    
        public virtual DateTime DataInicio
        {
            get { return _DataInicio; }
            set { _DataInicio = value; }
        }
    
        public virtual decimal MontanteMinimo
        {
            get { return _MontanteMinimo; }
            set { _MontanteMinimo = value; }
        }
    
        public virtual long refMBProcessamento
        {
            get { return _refMBProcessamento; }
            set { _refMBProcessamento = value; }
        }
    
        /// <summary>
        /// Builds eleven values. ID and UPD are left out. PC and USR come from Database at call
        /// time rather than from the fields of the same names.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(_CodigoProcessamento);
            Parameters.Add(GetValidDateTime(_DataInicio));
            Parameters.Add(GetValidDateTime(_DataLimite));
            // The Deleteds value is stored as its integer, and InitFromReader casts it back.
            Parameters.Add((int)deleted);
            Parameters.Add(_MontanteMaximo);
            Parameters.Add(_MontanteMinimo);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Referencia);
            Parameters.Add(SetReference(_refMBProcessamento));
            Parameters.Add(_TipoRegisto);
            Parameters.Add(Database.GetUSR());
        }
    
        /// <summary>
        /// Uses the insert's eleven values in the same order, plus ID as the twelfth, so the update
        /// procedure takes one more parameter than the insert.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(_CodigoProcessamento);
            Parameters.Add(GetValidDateTime(_DataInicio));
            Parameters.Add(GetValidDateTime(_DataLimite));
            Parameters.Add((int)deleted);
            Parameters.Add(_MontanteMaximo);
            Parameters.Add(_MontanteMinimo);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Referencia);
            Parameters.Add(SetReference(_refMBProcessamento));
            Parameters.Add(_TipoRegisto);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);	
        } 
    
        /// <summary>
        /// Expects thirteen columns in alphabetical order, with ID at ordinal 4 and UPD at ordinal
        /// 11. Every result set that feeds this must keep that layout or the typed reads will land
        /// on the wrong columns.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
                _CodigoProcessamento = dr.GetInt32(0);
		    _DataInicio = dr.GetDateTime(1);
		    _DataLimite = dr.GetDateTime(2);
		    _deleted = (Deleteds)dr.GetInt32(3);
		    _ID = dr.GetInt64(4);
		    // Both amounts are read with GetDecimal, which matches the decimal entries in
		    // FillTypes.
		    _MontanteMaximo = dr.GetDecimal(5);
		    _MontanteMinimo = dr.GetDecimal(6);
		    _PC = dr.GetInt64(7);
		    _Referencia = dr.GetString(8);
		    _refMBProcessamento = dr.GetInt64(9);
		    _TipoRegisto = dr.GetString(10);
		    _UPD = dr.GetDateTime(11);
		    _USR = dr.GetInt64(12);
            return true;
        }
    
        protected override void FillProperties(List<string> propriedades)
        {
                propriedades.Add("CodigoProcessamento");
		    propriedades.Add("DataInicio");
		    propriedades.Add("DataLimite");
		    propriedades.Add("deleted");
		    propriedades.Add("MontanteMaximo");
		    propriedades.Add("MontanteMinimo");
		    propriedades.Add("PC");
		    propriedades.Add("Referencia");
		    propriedades.Add("refMBProcessamento");
		    propriedades.Add("TipoRegisto");
		    propriedades.Add("USR");
        }
    
        /// <summary>
        /// Gives one type per name in FillProperties: deleted is int because it is written as an
        /// integer, and the amounts are decimal.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
                tipos.Add(typeof(int));
		    tipos.Add(typeof(DateTime));
		    tipos.Add(typeof(DateTime));
		    tipos.Add(typeof(int));
		    tipos.Add(typeof(decimal));
		    tipos.Add(typeof(decimal));
		    tipos.Add(typeof(long));
		    tipos.Add(typeof(string));
		    tipos.Add(typeof(long));
		    tipos.Add(typeof(string));
		    tipos.Add(typeof(long));
        }
    }

    /// <summary>
    /// Holds the loaded tblMBCliente rows; its only query is by processing reference.
    /// </summary>
    [Serializable]
    public abstract class tblMBClienteList<T> : DBEntityListBase<T, Sige3Database>
                                        where T : tblMBCliente
    {
        public tblMBClienteList(Sige3Database Database) : base(Database) { }
    
        // Select foreign key
        public void SelectByrefMBProcessamento(long refMBProcessamento)
        {
            // Forwards the reference unchanged as the procedure's only argument.
            LoadFromSP("tblMBCliente_SelectByrefMBProcessamento", refMBProcessamento);
        }
    }
    // Class

}

// Namespace
