/*
 * Abstract row classes for a group of database tables, each keeping one row's columns in private
 * fields, plus generic list classes that fill themselves by running named stored procedures. Each
 * row class gives its base class three lists that line up position by position: parameter values
 * in FillParametersInsert and FillParametersUpdate, column names in FillProperties, and column
 * types in FillTypes. Each class also reads a row by column ordinal in InitFromReader. All these
 * lists follow the alphabetical order of the column names. ID is added only as the last update
 * parameter, and UPD is read but never written. PC and USR are written from Database, not from the
 * fields.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
/// <summary>
/// Row of a link table holding two references, refPICarta and refAno, plus the shared bookkeeping
/// columns. The class is abstract, so code must derive a concrete type before it can create one.
/// </summary>
[Serializable]
public abstract class tblPICartaAno : DBEntityBase<Sige3Database>
{
    
    #region Properties
    
    /// <summary>
    /// Stays 0 until a caller sets it or InitFromReader reads column 1. FillParametersUpdate sends
    /// this value as the row key.
    /// </summary>
    private long _ID = 0;
    private Deleteds _deleted = Deleteds.NotDeleted;
    /// <summary>
    /// Default of 1 January 1800 until InitFromReader loads column 5. This class never sends it as
    /// a parameter.
    /// </summary>
    private DateTime _UPD = new DateTime(1800, 01, 01);
    private long _USR = 0;
    private long _PC = 0;
    
    /// <summary>
    /// Passed through SetReference on both insert and update, unlike the plain values in the same
    /// list.
    /// </summary>
    private long _refPICarta = (long)0;    
    
    private long _refAno = (long)0;    

    #endregion
    #region Constructor

    /// <summary>
    /// Keeps the database instance through the base constructor. FillParametersInsert and
    /// FillParametersUpdate later call its GetPC and GetUSR.
    /// </summary>
    public tblPICartaAno(Sige3Database Database)
        : base(Database)
    {
    }
    
    #endregion // Constructor
    
    #region Methods
    
    public override long ID {
        get { return _ID; }
        set { _ID = value; }
    }

    public override Deleteds deleted{
        get { return _deleted; }
        set { _deleted = value; }
    }

    /// <summary>
    /// Only InitFromReader fills this value from a stored row. Assigning it does not change any
    /// parameter built below.
    /// </summary>
    public virtual DateTime UPD{
        get { return _UPD; }
        set { _UPD = value; }
    }

    /// <summary>
    /// FillParametersInsert and FillParametersUpdate take the user value from Database.GetUSR(), so
    /// setting this property does not change what gets saved.
    /// </summary>
    public virtual long USR {
        get { return _USR; }
        set { _USR = value; }
    }

    /// <summary>
    /// Like USR, the saved value comes from Database.GetPC(). This field only reflects what
    /// InitFromReader last loaded.
    /// </summary>
    public virtual long PC {
        get { return _PC; }
        set { _PC = value; }
    }
    
    public virtual long refPICarta {
        get { return _refPICarta; }
        set { _refPICarta = value; }
    }
    
    public virtual long refAno {
        get { return _refAno; }
        set { _refAno = value; }
    }
    
    /// <summary>
    /// Builds five insert values in alphabetical column order: deleted, PC, refAno, refPICarta,
    /// USR. Position i must match name i in FillProperties and type i in FillTypes. A new column
    /// has to go into the same alphabetical slot in all three methods, or every later value would
    /// shift onto the wrong name.
    /// </summary>
    protected override void FillParametersInsert(List<object> Parameters)
    {
        // The enum is cast to int to match the Int32 entry at position 0 of FillTypes.
        Parameters.Add((int)deleted);
        Parameters.Add(Database.GetPC());
        // refAno comes before refPICarta here only because of alphabetical order. Swapping them
        // would store each reference in the other's column.
        Parameters.Add(SetReference(_refAno));
        Parameters.Add(SetReference(_refPICarta));
        Parameters.Add(Database.GetUSR());
    }
    
    /// <summary>
    /// Uses the same five values and order as the insert, then adds ID as a sixth value.
    /// FillProperties still lists five names, so the row key is the one extra value at the end.
    /// </summary>
    protected override void FillParametersUpdate(List<object> Parameters)
    {
        Parameters.Add((int)deleted);
        Parameters.Add(Database.GetPC());
        Parameters.Add(SetReference(_refAno));
        Parameters.Add(SetReference(_refPICarta));
        Parameters.Add(Database.GetUSR());
        // Goes last, after the five values that line up with FillProperties. It is the only place
        // ID is sent.
        Parameters.Add(ID);
    }
    
    /// <summary>
    /// Reads columns purely by position, so the result set must come back in this order: deleted 0,
    /// ID 1, PC 2, refAno 3, refPICarta 4, UPD 5, USR 6. That is alphabetical order with ID and UPD
    /// included. For example, a query returning refPICarta before refAno would swap the two
    /// references without any error. The method always returns true.
    /// </summary>
    protected override bool InitFromReader(IMioDataReader dr)
    {
        _deleted = (Deleteds)dr.GetInt32(0);
        _ID= dr.GetInt64(1);
        _PC = dr.GetInt64(2);
        _refAno = dr.GetInt64(3);
        _refPICarta = dr.GetInt64(4);
        _UPD = dr.GetDateTime(5);
        _USR = dr.GetInt64(6);
        return true;
    }
    
    /// <summary>
    /// Names the five writable columns, in the same order as the values from FillParametersInsert.
    /// ID and UPD are left out.
    /// </summary>
    protected override void FillProperties(List<string> propriedades)
    {
        
        propriedades.Add("deleted");
        propriedades.Add("PC");
        propriedades.Add("refAno");
        propriedades.Add("refPICarta");
        propriedades.Add("USR");
        
    }
    
    /// <summary>
    /// One type per name in FillProperties. The Int32 matches the int cast of deleted, and the four
    /// longs cover PC, refAno, refPICarta and USR.
    /// </summary>
    protected override void FillTypes(List<Type> tipos)
    {
        
        tipos.Add(typeof(Int32));
        tipos.Add(typeof(long));
        tipos.Add(typeof(long));
        tipos.Add(typeof(long));
        tipos.Add(typeof(long));
        
    }
    #endregion // Methods
}
}
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    using QuabeLor.Data;
    using QuabeLor.Data.Sige3;

/// <summary>
/// Typed list of tblPICartaAno rows. Each Select method replaces the load with the rows one stored
/// procedure returns.
/// </summary>
[Serializable]
public abstract class tblPICartaAnoList<T> : DBEntityListBase<T, Sige3Database>
        where T : tblPICartaAno
{
    #region Constructor
    public tblPICartaAnoList(Sige3Database Database)
        : base(Database)
    {
    }
    #endregion // Constructor

    #region Methods

    /// <summary>
    /// Runs the procedure with refPICarta as its single positional argument.
    /// </summary>
    public void SelectByrefPICarta(long refPICarta)
    {
        LoadFromSP("tblPICartaAno_SelectByrefPICarta", new object[] {refPICarta});
    }

    /// <summary>
    /// Same pattern as SelectByrefPICarta, filtering on the year reference instead.
    /// </summary>
    public void SelectByrefAno(long refAno)
    {
        LoadFromSP("tblPICartaAno_SelectByrefAno", new object[] {refAno});
    }

    /// <summary>
    /// Calls a procedure from the separate clist family, passing ano as its only argument.
    /// </summary>
    public void SelectRowByAno(long ano)
    {
        LoadFromSP("tblPICartaAno_clist_SelectRowByAno",new object[] {ano});
    }

    /// <summary>
    /// The clist counterpart of the ano query, keyed by the Carta value.
    /// </summary>
    public void SelectRowByCarta(long Carta)
    {
        LoadFromSP("tblPICartaAno_clist_SelectRowByCarta",new object[] {Carta});
    }
    #endregion // Methods

}
}

namespace QuabeLor.Data.Sige3
{
    
    /// <summary>
    /// Row with six text columns plus the shared bookkeeping columns. It has no reference columns,
    /// so SetReference is never called here.
    /// </summary>
    [Serializable]
    public abstract class tblPICarta : DBEntityBase<Sige3Database>
    {
        
        #region Properties
        
        private long _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private DateTime _UPD = new DateTime(1800, 01, 01);
        private long _USR = 0;
        private long _PC = 0;
        
        /// <summary>
        /// Every text field starts as an empty string, not null, so a new unsaved row sends empty
        /// strings for each one.
        /// </summary>
        private string _Nome = "";
        private string _Assunto = "";
        private string _Texto = "";
        private string _Titulo = "";
        private string _Assinatura = "";
        private string _Ficheiro = "";

        #endregion
        #region Constructor
	
        /// <summary>
        /// Passes the database to the base class. The parameter builders below use it for GetPC and
        /// GetUSR.
        /// </summary>
        public tblPICarta(Sige3Database Database)
            : base(Database)
        {
        }
        
        #endregion // Constructor
        
        #region Methods
        
        public override long ID {
            get { return _ID; }
            set { _ID = value; }
        }

        public override Deleteds deleted{
            get { return _deleted; }
            set { _deleted = value; }
        }

        public virtual DateTime UPD{
            get { return _UPD; }
            set { _UPD = value; }
        }

        public virtual long USR {
            get { return _USR; }
            set { _USR = value; }
        }

        public virtual long PC {
            get { return _PC; }
            set { _PC = value; }
        }
        
        /// <summary>
        /// Like the other text properties, the setter accepts any string, including null, without
        /// checking it.
        /// </summary>
        public virtual string Nome {
            get { return _Nome; }
            set { _Nome = value; }
        }
        
        public virtual string Assunto {
            get { return _Assunto; }
            set { _Assunto = value; }
        }
          
        public virtual string Texto {
            get { return _Texto; }
            set { _Texto = value; }
        }
        
        public virtual string Titulo {
            get { return _Titulo; }
            set { _Titulo = value; }
        }
        
        public virtual string Assinatura {
            get { return _Assinatura; }
            set { _Assinatura = value; }
        }
        
        public virtual string Ficheiro {
            get { return _Ficheiro; }
            set { _Ficheiro = value; }
        }

        
        /// <summary>
        /// Nine values in alphabetical order: Assinatura, Assunto, deleted, Ficheiro, Nome, PC,
        /// Texto, Titulo, USR. The strings go in unchanged. PC and USR come from Database.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(_Assinatura);
            Parameters.Add(_Assunto);
            Parameters.Add((int)deleted);
            Parameters.Add(_Ficheiro);
            Parameters.Add(_Nome);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Texto);
            Parameters.Add(_Titulo);
            Parameters.Add(Database.GetUSR());
        }
        
        /// <summary>
        /// Adds ID after the nine insert values, for ten in total. The first nine stay lined up
        /// with FillProperties.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(_Assinatura);
            Parameters.Add(_Assunto);
            Parameters.Add((int)deleted);
            Parameters.Add(_Ficheiro);
            Parameters.Add(_Nome);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Texto);
            Parameters.Add(_Titulo);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }
        
        /// <summary>
        /// Reads eleven columns by position. Text columns are at 0, 1, 3, 5, 7 and 8. deleted is at
        /// 2, ID at 4, PC at 6, UPD at 9 and USR at 10. Adding a column that sorts before Texto,
        /// for example, would move every later ordinal by one.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _Assinatura = dr.GetString(0);
            _Assunto = dr.GetString(1);
            _deleted = (Deleteds)dr.GetInt32(2);
            _Ficheiro = dr.GetString(3);
            _ID= dr.GetInt64(4);
            _Nome = dr.GetString(5);
            _PC = dr.GetInt64(6);
            _Texto = dr.GetString(7);
            _Titulo = dr.GetString(8);
            _UPD = dr.GetDateTime(9);
            _USR = dr.GetInt64(10);
            return true;
        }
        
        /// <summary>
        /// Nine names that line up with the nine insert values. ID and UPD are left out here too.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            
            propriedades.Add("Assinatura");
            propriedades.Add("Assunto");
            propriedades.Add("deleted");
            propriedades.Add("Ficheiro");
            propriedades.Add("Nome");
            propriedades.Add("PC");
            propriedades.Add("Texto");
            propriedades.Add("Titulo");
            propriedades.Add("USR");
        }
        
        /// <summary>
        /// For example, position 2 is Int32 for deleted and position 5 is long for PC. Every other
        /// entry is a string column except the last, USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
        }
        #endregion // Methods
    }
}
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    using QuabeLor.Data;
    using QuabeLor.Data.Sige3;

/// <summary>
/// Typed list for tblPICarta rows. It adds no query methods, so it loads only through members of
/// DBEntityListBase.
/// </summary>
[Serializable]
public abstract class tblPICartaList<T> : DBEntityListBase<T, Sige3Database>
        where T : tblPICarta
{
    #region Constructor
    public tblPICartaList(Sige3Database Database)
        : base(Database)
    {
    }
    #endregion // Constructor

}
}

namespace QuabeLor.Data.Sige3
{
    
    /// <summary>
    /// Row with a user reference, an int Estado, two year references and a Data date, plus the
    /// shared bookkeeping columns.
    /// </summary>
    [Serializable]
    public abstract class tblPIHistorico : DBEntityBase<Sige3Database>
    {
        
        #region Properties
        
        private long _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private DateTime _UPD = new DateTime(1800, 01, 01);
        private long _USR = 0;
        private long _PC = 0;
        
        private long _refPIUtilizador = (long)0;    
        
        /// <summary>
        /// Stored and read as a plain int. These methods place no limit on its value.
        /// </summary>
        private int _Estado = 0;
        
        private long _refAnoLectivo = (long)0;    
        
        private long _refAnoEscolar = (long)0;    
        
        /// <summary>
        /// Defaults to 1 January 1800. It passes through GetValidDateTime before being sent.
        /// </summary>
        private DateTime _Data = new DateTime(1800, 01, 01);    

        #endregion
        #region Constructor
	
        /// <summary>
        /// Gives the base class the database used by GetPC and GetUSR during save.
        /// </summary>
        public tblPIHistorico(Sige3Database Database)
            : base(Database)
        {
        }
        
        #endregion // Constructor
        
        #region Methods
        
        public override long ID {
            get { return _ID; }
            set { _ID = value; }
        }

        public override Deleteds deleted{
            get { return _deleted; }
            set { _deleted = value; }
        }

        public virtual DateTime UPD{
            get { return _UPD; }
            set { _UPD = value; }
        }

        public virtual long USR {
            get { return _USR; }
            set { _USR = value; }
        }

        public virtual long PC {
            get { return _PC; }
            set { _PC = value; }
        }
        
        public virtual long refPIUtilizador {
            get { return _refPIUtilizador; }
            set { _refPIUtilizador = value; }
        }
        
        public virtual int Estado {
            get { return _Estado; }
            set { _Estado = value; }
        }
        
        public virtual long refAnoLectivo {
            get { return _refAnoLectivo; }
            set { _refAnoLectivo = value; }
        }
        
        public virtual long refAnoEscolar {
            get { return _refAnoEscolar; }
            set { _refAnoEscolar = value; }
        }
        
        public virtual DateTime Data {
            get { return _Data; }
            set { _Data = value; }
        }
        
        /// <summary>
        /// Eight values in alphabetical order: Data, deleted, Estado, PC, refAnoEscolar,
        /// refAnoLectivo, refPIUtilizador, USR. Data passes through GetValidDateTime and the three
        /// references through SetReference. Estado goes in as its raw int.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(GetValidDateTime(_Data));
            Parameters.Add((int)deleted);
            Parameters.Add(_Estado);
            Parameters.Add(Database.GetPC());
            // The two year references sort as Escolar before Lectivo. Putting them in the wrong
            // order would swap the two stored values.
            Parameters.Add(SetReference(_refAnoEscolar));
            Parameters.Add(SetReference(_refAnoLectivo));
            Parameters.Add(SetReference(_refPIUtilizador));
            Parameters.Add(Database.GetUSR());
        }
        
        /// <summary>
        /// Same eight values as the insert, followed by ID as the ninth.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(GetValidDateTime(_Data));
            Parameters.Add((int)deleted);
            Parameters.Add(_Estado);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refAnoEscolar));
            Parameters.Add(SetReference(_refAnoLectivo));
            Parameters.Add(SetReference(_refPIUtilizador));
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }
        
        /// <summary>
        /// Expects ten columns in alphabetical order: Data 0, deleted 1, Estado 2, ID 3, PC 4,
        /// refAnoEscolar 5, refAnoLectivo 6, refPIUtilizador 7, UPD 8, USR 9. Estado and deleted
        /// are read as 32-bit ints and the rest of the numbers as 64-bit.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _Data = dr.GetDateTime(0);
            _deleted = (Deleteds)dr.GetInt32(1);
            _Estado = dr.GetInt32(2);
            _ID= dr.GetInt64(3);
            _PC = dr.GetInt64(4);
            _refAnoEscolar = dr.GetInt64(5);
            _refAnoLectivo = dr.GetInt64(6);
            _refPIUtilizador = dr.GetInt64(7);
            _UPD = dr.GetDateTime(8);
            _USR = dr.GetInt64(9);
            return true;
        }
        
        /// <summary>
        /// Eight names that match the insert values one for one.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            
            propriedades.Add("Data");
            propriedades.Add("deleted");
            propriedades.Add("Estado");
            propriedades.Add("PC");
            propriedades.Add("refAnoEscolar");
            propriedades.Add("refAnoLectivo");
            propriedades.Add("refPIUtilizador");
            propriedades.Add("USR");
        }
        
        /// <summary>
        /// DateTime for Data, Int32 for deleted and Estado, and long for the remaining five.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }
        #endregion // Methods
    }
}
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    using QuabeLor.Data;
    using QuabeLor.Data.Sige3;

/// <summary>
/// Typed list of tblPIHistorico rows, with one query per reference column.
/// </summary>
[Serializable]
public abstract class tblPIHistoricoList<T> : DBEntityListBase<T, Sige3Database>
        where T : tblPIHistorico
{
    #region Constructor
    public tblPIHistoricoList(Sige3Database Database)
        : base(Database)
    {
    }
    #endregion // Constructor

    #region Methods

    /// <summary>
    /// Passes refPIUtilizador as the only argument, and the procedure's result fills this list.
    /// </summary>
    public void SelectByrefPIUtilizador(long refPIUtilizador)
    {
        LoadFromSP("tblPIHistorico_SelectByrefPIUtilizador", new object[] {refPIUtilizador});
    }

    public void SelectByrefAnoLectivo(long refAnoLectivo)
    {
        LoadFromSP("tblPIHistorico_SelectByrefAnoLectivo", new object[] {refAnoLectivo});
    }

    /// <summary>
    /// Same pattern, keyed by the school-year reference.
    /// </summary>
    public void SelectByrefAnoEscolar(long refAnoEscolar)
    {
        LoadFromSP("tblPIHistorico_SelectByrefAnoEscolar", new object[] {refAnoEscolar});
    }
    #endregion // Methods

}
}

namespace QuabeLor.Data.Sige3
{
    
    /// <summary>
    /// Row with two dates, a number, five references and a link to another row, plus the shared
    /// bookkeeping columns. It has twelve written columns and fourteen read ones, the most of any
    /// class here.
    /// </summary>
    [Serializable]
    public abstract class tblPIInscricao : DBEntityBase<Sige3Database>
    {
        
        #region Properties
        
        private long _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private DateTime _UPD = new DateTime(1800, 01, 01);
        private long _USR = 0;
        private long _PC = 0;
        
        /// <summary>
        /// Stored and read as a 64-bit value. Nothing here assigns it automatically.
        /// </summary>
        private long _Num = (long)0;    
        
        private long _refPISerie = (long)0;    
        
        private long _refAnoLectivo = (long)0;    
        
        private long _refAno = (long)0;    
        
        private long _refPIUtilizador = (long)0;    
        
        /// <summary>
        /// A long that holds another inscricao row's ID, with the same type as this class's own ID.
        /// </summary>
        private long _refPIInscricao = (long)0;    
        
        /// <summary>
        /// Both dates default to 1 January 1800 and pass through GetValidDateTime when written.
        /// </summary>
        private DateTime _DataValidade = new DateTime(1800, 01, 01);    
        
        private DateTime _DataInscricao = new DateTime(1800, 01, 01);    
        
        private long _refDocumentoLinha = (long)0;    

        #endregion
        #region Constructor
	
        /// <summary>
        /// Keeps the database for the GetPC and GetUSR calls in the parameter builders.
        /// </summary>
        public tblPIInscricao(Sige3Database Database)
            : base(Database)
        {
        }
        
        #endregion // Constructor
        
        #region Methods
        
        public override long ID {
            get { return _ID; }
            set { _ID = value; }
        }

        public override Deleteds deleted{
            get { return _deleted; }
            set { _deleted = value; }
        }

        public virtual DateTime UPD{
            get { return _UPD; }
            set { _UPD = value; }
        }

        public virtual long USR {
            get { return _USR; }
            set { _USR = value; }
        }

        public virtual long PC {
            get { return _PC; }
            set { _PC = value; }
        }
        
        public virtual long Num {
            get { return _Num; }
            set { _Num = value; }
        }
        
        public virtual long refPISerie {
            get { return _refPISerie; }
            set { _refPISerie = value; }
        }
        
        public virtual long refAnoLectivo {
            get { return _refAnoLectivo; }
            set { _refAnoLectivo = value; }
        }
        
        public virtual long refAno {
            get { return _refAno; }
            set { _refAno = value; }
        }
        
        public virtual long refPIUtilizador {
            get { return _refPIUtilizador; }
            set { _refPIUtilizador = value; }
        }
        
        public virtual long refPIInscricao {
            get { return _refPIInscricao; }
            set { _refPIInscricao = value; }
        }
        
        public virtual DateTime DataValidade {
            get { return _DataValidade; }
            set { _DataValidade = value; }
        }
        
        public virtual DateTime DataInscricao {
            get { return _DataInscricao; }
            set { _DataInscricao = value; }
        }
        
        public virtual long refDocumentoLinha {
            get { return _refDocumentoLinha; }
            set { _refDocumentoLinha = value; }
        }
        
        /// <summary>
        /// Twelve values in alphabetical order, from DataInscricao to USR. Only refAno, refPISerie
        /// and refPIUtilizador go through SetReference. refAnoLectivo, refDocumentoLinha and
        /// refPIInscricao are added as plain longs, so a zero there is sent as the number 0.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(GetValidDateTime(_DataInscricao));
            Parameters.Add(GetValidDateTime(_DataValidade));
            Parameters.Add((int)deleted);
            Parameters.Add(_Num);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refAno));
            Parameters.Add(_refAnoLectivo);
            Parameters.Add(_refDocumentoLinha);
            Parameters.Add(_refPIInscricao);
            Parameters.Add(SetReference(_refPISerie));
            Parameters.Add(SetReference(_refPIUtilizador));
            Parameters.Add(Database.GetUSR());
        }
        
        /// <summary>
        /// Copies the insert list exactly and adds ID as the thirteenth value. Any change to the
        /// insert order has to be repeated here.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(GetValidDateTime(_DataInscricao));
            Parameters.Add(GetValidDateTime(_DataValidade));
            Parameters.Add((int)deleted);
            Parameters.Add(_Num);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refAno));
            Parameters.Add(_refAnoLectivo);
            Parameters.Add(_refDocumentoLinha);
            Parameters.Add(_refPIInscricao);
            Parameters.Add(SetReference(_refPISerie));
            Parameters.Add(SetReference(_refPIUtilizador));
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }
        
        /// <summary>
        /// Fourteen ordinals. DataInscricao 0, DataValidade 1, deleted 2, ID 3, Num 4, PC 5, refAno
        /// 6, refAnoLectivo 7, refDocumentoLinha 8, refPIInscricao 9, refPISerie 10,
        /// refPIUtilizador 11, UPD 12, USR 13. For example, refPISerie is read from column 10.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _DataInscricao = dr.GetDateTime(0);
            _DataValidade = dr.GetDateTime(1);
            _deleted = (Deleteds)dr.GetInt32(2);
            _ID= dr.GetInt64(3);
            _Num = dr.GetInt64(4);
            _PC = dr.GetInt64(5);
            _refAno = dr.GetInt64(6);
            _refAnoLectivo = dr.GetInt64(7);
            _refDocumentoLinha = dr.GetInt64(8);
            _refPIInscricao = dr.GetInt64(9);
            _refPISerie = dr.GetInt64(10);
            _refPIUtilizador = dr.GetInt64(11);
            _UPD = dr.GetDateTime(12);
            _USR = dr.GetInt64(13);
            return true;
        }
        
        /// <summary>
        /// Twelve names in the same order as the insert values. ID and UPD are left out.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            
            propriedades.Add("DataInscricao");
            propriedades.Add("DataValidade");
            propriedades.Add("deleted");
            propriedades.Add("Num");
            propriedades.Add("PC");
            propriedades.Add("refAno");
            propriedades.Add("refAnoLectivo");
            propriedades.Add("refDocumentoLinha");
            propriedades.Add("refPIInscricao");
            propriedades.Add("refPISerie");
            propriedades.Add("refPIUtilizador");
            propriedades.Add("USR");
        }
        
        /// <summary>
        /// Two DateTime entries for the dates and one Int32 for deleted, then nine longs for Num,
        /// PC, the six references and USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }
        #endregion // Methods
    }
}
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    using QuabeLor.Data;
    using QuabeLor.Data.Sige3;

/// <summary>
/// Typed list of tblPIInscricao rows. It has reference lookups and a set of clist procedures
/// filtered by user, state, processing run or linked row.
/// </summary>
[Serializable]
public abstract class tblPIInscricaoList<T> : DBEntityListBase<T, Sige3Database>
        where T : tblPIInscricao
{
    #region Constructor
    public tblPIInscricaoList(Sige3Database Database)
        : base(Database)
    {
    }
    #endregion // Constructor

    #region Methods

    /// <summary>
    /// Loads rows for one serie reference, passed as the only argument.
    /// </summary>
    public void SelectByrefPISerie(long refPISerie)
    {
        LoadFromSP("tblPIInscricao_SelectByrefPISerie", new object[] {refPISerie});
    }

    public void SelectByrefAno(long refAno)
    {
        LoadFromSP("tblPIInscricao_SelectByrefAno", new object[] {refAno});
    }

    public void SelectByrefPIUtilizador(long refPIUtilizador)
    {
        LoadFromSP("tblPIInscricao_SelectByrefPIUtilizador", new object[] {refPIUtilizador});
    }

    /// <summary>
    /// Takes the same single argument as SelectRowByUtilizador but calls a different procedure.
    /// </summary>
    public void SelectRowActivaByUtilizador(long UtilizadorID)
    {
        LoadFromSP("tblPIInscricao_clist_SelectRowActivaByUtilizador",new object[] {UtilizadorID});
    }

    /// <summary>
    /// Arguments are passed by position, state first and school year second. Swapping them would
    /// send each value to the other procedure parameter.
    /// </summary>
    public void SelectRowByEstado(int estado, long anolectivo)
    {
        LoadFromSP("tblPIInscricao_clist_SelectRowByEstado",new object[] {estado, anolectivo});
    }

    /// <summary>
    /// A variant of SelectRowByEstado that takes the state with no school-year argument.
    /// </summary>
    public void SelectRowByOnlyEstado(int estado)
    {
        LoadFromSP("tblPIInscricao_clist_SelectRowByOnlyEstado",new object[] {estado});
    }

    /// <summary>
    /// Takes one processing ID. SelectRowByProcessamentoAno adds a year filter.
    /// </summary>
    public void SelectRowByProcessamento(long procid)
    {
        LoadFromSP("tblPIInscricao_clist_SelectRowByProcessamento",new object[] {procid});
    }

    /// <summary>
    /// Passes procid first and then refAno, in that positional order.
    /// </summary>
    public void SelectRowByProcessamentoAno(long procid, long refAno)
    {
        LoadFromSP("tblPIInscricao_clist_SelectRowByProcessamentoAno",new object[] {procid, refAno});
    }

    /// <summary>
    /// Passes the given ID as the only argument to the procedure.
    /// </summary>
    public void SelectRowByRefInscricao(long ID)
    {
        LoadFromSP("tblPIInscricao_clist_SelectRowByRefInscricao",new object[] {ID});
    }

    public void SelectRowByUtilizador(long UtilizadorID)
    {
        LoadFromSP("tblPIInscricao_clist_SelectRowByUtilizador",new object[] {UtilizadorID});
    }

    /// <summary>
    /// Takes the same two arguments, in the same order, as SelectRowByEstado but calls a separate
    /// procedure.
    /// </summary>
    public void SelectRowForProcessamento(int estado, long anolectivo)
    {
        LoadFromSP("tblPIInscricao_clist_SelectRowForProcessamento",new object[] {estado, anolectivo});
    }
    #endregion // Methods

}
}

namespace QuabeLor.Data.Sige3
{
    
    /// <summary>
    /// Row pairing an int Estado with a link to a tblPIInscricao, plus the shared bookkeeping
    /// columns.
    /// </summary>
    [Serializable]
    public abstract class tblPIInscricaoEstado : DBEntityBase<Sige3Database>
    {
        
        #region Properties
        
        private long _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private DateTime _UPD = new DateTime(1800, 01, 01);
        private long _USR = 0;
        private long _PC = 0;
        
        private int _Estado = 0;
        
        /// <summary>
        /// Written through SetReference and read back from column 4.
        /// </summary>
        private long _refPIInscricao = (long)0;    

        #endregion
        #region Constructor
	
        /// <summary>
        /// Passes the database to the base class for the GetPC and GetUSR calls.
        /// </summary>
        public tblPIInscricaoEstado(Sige3Database Database)
            : base(Database)
        {
        }
        
        #endregion // Constructor
        
        #region Methods
        
        public override long ID {
            get { return _ID; }
            set { _ID = value; }
        }

        public override Deleteds deleted{
            get { return _deleted; }
            set { _deleted = value; }
        }

        public virtual DateTime UPD{
            get { return _UPD; }
            set { _UPD = value; }
        }

        public virtual long USR {
            get { return _USR; }
            set { _USR = value; }
        }

        public virtual long PC {
            get { return _PC; }
            set { _PC = value; }
        }
        
        public virtual int Estado {
            get { return _Estado; }
            set { _Estado = value; }
        }
        
        public virtual long refPIInscricao {
            get { return _refPIInscricao; }
            set { _refPIInscricao = value; }
        }
        
        /// <summary>
        /// Five values: deleted, Estado, PC, refPIInscricao, USR. deleted and Estado line up with
        /// the two Int32 entries at the start of FillTypes.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(_Estado);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refPIInscricao));
            Parameters.Add(Database.GetUSR());
        }
        
        /// <summary>
        /// Same five values followed by ID.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(_Estado);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refPIInscricao));
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }
        
        /// <summary>
        /// Ordinals deleted 0, Estado 1, ID 2, PC 3, refPIInscricao 4, UPD 5, USR 6, in
        /// alphabetical order.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _deleted = (Deleteds)dr.GetInt32(0);
            _Estado = dr.GetInt32(1);
            _ID= dr.GetInt64(2);
            _PC = dr.GetInt64(3);
            _refPIInscricao = dr.GetInt64(4);
            _UPD = dr.GetDateTime(5);
            _USR = dr.GetInt64(6);
            return true;
        }
        
        /// <summary>
        /// Names for the five insert values, in the same order.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            
            propriedades.Add("deleted");
            propriedades.Add("Estado");
            propriedades.Add("PC");
            propriedades.Add("refPIInscricao");
            propriedades.Add("USR");
        }
        
        /// <summary>
        /// Int32 for deleted and Estado, then long for PC, refPIInscricao and USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }
        #endregion // Methods
    }
}
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    using QuabeLor.Data;
    using QuabeLor.Data.Sige3;

/// <summary>
/// Typed list of tblPIInscricaoEstado rows, with a single lookup by parent row.
/// </summary>
[Serializable]
public abstract class tblPIInscricaoEstadoList<T> : DBEntityListBase<T, Sige3Database>
        where T : tblPIInscricaoEstado
{
    #region Constructor
    public tblPIInscricaoEstadoList(Sige3Database Database)
        : base(Database)
    {
    }
    #endregion // Constructor

    #region Methods

    /// <summary>
    /// Loads every row the procedure returns for the given refPIInscricao.
    /// </summary>
    public void SelectByrefPIInscricao(long refPIInscricao)
    {
        LoadFromSP("tblPIInscricaoEstado_SelectByrefPIInscricao", new object[] {refPIInscricao});
    }
    #endregion // Methods

}
}

namespace QuabeLor.Data.Sige3
{
    
    /// <summary>
    /// Row holding an int numero for a school-year reference, plus the shared bookkeeping columns.
    /// </summary>
    [Serializable]
    public abstract class tblPINumero : DBEntityBase<Sige3Database>
    {
        
        #region Properties
        
        private long _ID = 0;
        private DateTime _UPD = new DateTime(1800, 01, 01);
        private long _USR = 0;
        private long _PC = 0;
        
        /// <summary>
        /// Sent as a plain long, with no SetReference call, on both insert and update.
        /// </summary>
        private long _refAnoLEctivo = (long)0;    
        
        private int _numero = 0;
        
        /// <summary>
        /// Declared last, but it still comes first in every list below. Those lists follow column
        /// names alphabetically, not the order of the field declarations.
        /// </summary>
        private Deleteds _deleted = Deleteds.NotDeleted;

        #endregion
        #region Constructor
	
        /// <summary>
        /// Hands the database to the base class for the GetPC and GetUSR calls used during save.
        /// </summary>
        public tblPINumero(Sige3Database Database)
            : base(Database)
        {
        }
        
        #endregion // Constructor
        
        #region Methods
        
        public override long ID {
            get { return _ID; }
            set { _ID = value; }
        }

        public virtual DateTime UPD{
            get { return _UPD; }
            set { _UPD = value; }
        }

        public virtual long USR {
            get { return _USR; }
            set { _USR = value; }
        }

        public virtual long PC {
            get { return _PC; }
            set { _PC = value; }
        }
        
        public virtual long refAnoLEctivo {
            get { return _refAnoLEctivo; }
            set { _refAnoLEctivo = value; }
        }
        
        public virtual int numero {
            get { return _numero; }
            set { _numero = value; }
        }

        public override Deleteds deleted{
            get { return _deleted; }
            set { _deleted = value; }
        }

        /// <summary>
        /// Five values: deleted, numero, PC, refAnoLEctivo, USR. Lowercase numero sorts after
        /// deleted and before PC.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(_numero);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refAnoLEctivo);
            Parameters.Add(Database.GetUSR());
        }
        
        /// <summary>
        /// Adds ID after the five insert values.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(_numero);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refAnoLEctivo);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }
        
        /// <summary>
        /// numero is read as a 32-bit int from column 2. ID is at 1, refAnoLEctivo at 4 and UPD at
        /// 5.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _deleted = (Deleteds)dr.GetInt32(0);
            _ID= dr.GetInt64(1);
            _numero = dr.GetInt32(2);
            _PC = dr.GetInt64(3);
            _refAnoLEctivo = dr.GetInt64(4);
            _UPD = dr.GetDateTime(5);
            _USR = dr.GetInt64(6);
            return true;
        }
        
        /// <summary>
        /// Five names in the same order as the insert values.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            
            propriedades.Add("deleted");
            propriedades.Add("numero");
            propriedades.Add("PC");
            propriedades.Add("refAnoLEctivo");
            propriedades.Add("USR");
        }
        
        /// <summary>
        /// Int32 for deleted and numero, long for the other three.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }
        #endregion // Methods
    }
}
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    using QuabeLor.Data;
    using QuabeLor.Data.Sige3;

/// <summary>
/// Typed list for tblPINumero rows. It declares only a constructor and no query methods.
/// </summary>
[Serializable]
public abstract class tblPINumeroList<T> : DBEntityListBase<T, Sige3Database>
        where T : tblPINumero
{
    #region Constructor
    public tblPINumeroList(Sige3Database Database)
        : base(Database)
    {
    }
    #endregion // Constructor
}
}

namespace QuabeLor.Data.Sige3
{
    
    /// <summary>
    /// Row for a processing run, holding a school-year reference, an int run number and a run date,
    /// plus the shared bookkeeping columns.
    /// </summary>
    [Serializable]
    public abstract class tblPIProcessamento : DBEntityBase<Sige3Database>
    {
        
        #region Properties
        
        private long _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private DateTime _UPD = new DateTime(1800, 01, 01);
        private long _USR = 0;
        private long _PC = 0;
        
        private long _refAnoLectivo = (long)0;    
        
        /// <summary>
        /// Stored and read as a plain int. Nothing in this class assigns or increments it.
        /// </summary>
        private int _NumeroProcessamento = 0;
        
        /// <summary>
        /// Defaults to 1 January 1800 and passes through GetValidDateTime before it is written.
        /// </summary>
        private DateTime _DataProcessamento = new DateTime(1800, 01, 01);    

        #endregion
        #region Constructor
	
        /// <summary>
        /// Passes the database to the base class for the GetPC and GetUSR calls.
        /// </summary>
        public tblPIProcessamento(Sige3Database Database)
            : base(Database)
        {
        }
        
        #endregion // Constructor
        
        #region Methods
        
        public override long ID {
            get { return _ID; }
            set { _ID = value; }
        }

        public override Deleteds deleted{
            get { return _deleted; }
            set { _deleted = value; }
        }

        public virtual DateTime UPD{
            get { return _UPD; }
            set { _UPD = value; }
        }

        public virtual long USR {
            get { return _USR; }
            set { _USR = value; }
        }

        public virtual long PC {
            get { return _PC; }
            set { _PC = value; }
        }
        
        public virtual long refAnoLectivo {
            get { return _refAnoLectivo; }
            set { _refAnoLectivo = value; }
        }
        
        public virtual int NumeroProcessamento {
            get { return _NumeroProcessamento; }
            set { _NumeroProcessamento = value; }
        }
        
        public virtual DateTime DataProcessamento {
            get { return _DataProcessamento; }
            set { _DataProcessamento = value; }
        }
        
        /// <summary>
        /// Six values in alphabetical order: DataProcessamento, deleted, NumeroProcessamento, PC,
        /// refAnoLectivo, USR. refAnoLectivo is added as a plain long.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(GetValidDateTime(_DataProcessamento));
            Parameters.Add((int)deleted);
            Parameters.Add(_NumeroProcessamento);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refAnoLectivo);
            Parameters.Add(Database.GetUSR());
        }
        
        /// <summary>
        /// The six insert values followed by ID.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(GetValidDateTime(_DataProcessamento));
            Parameters.Add((int)deleted);
            Parameters.Add(_NumeroProcessamento);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refAnoLectivo);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }
        
        /// <summary>
        /// Eight ordinals: DataProcessamento 0, deleted 1, ID 2, NumeroProcessamento 3, PC 4,
        /// refAnoLectivo 5, UPD 6, USR 7.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _DataProcessamento = dr.GetDateTime(0);
            _deleted = (Deleteds)dr.GetInt32(1);
            _ID= dr.GetInt64(2);
            _NumeroProcessamento = dr.GetInt32(3);
            _PC = dr.GetInt64(4);
            _refAnoLectivo = dr.GetInt64(5);
            _UPD = dr.GetDateTime(6);
            _USR = dr.GetInt64(7);
            return true;
        }
        
        /// <summary>
        /// Six names in the same order as the insert values.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            
            propriedades.Add("DataProcessamento");
            propriedades.Add("deleted");
            propriedades.Add("NumeroProcessamento");
            propriedades.Add("PC");
            propriedades.Add("refAnoLectivo");
            propriedades.Add("USR");
        }
        
        /// <summary>
        /// DateTime for the run date, two Int32 entries for deleted and NumeroProcessamento, then
        /// three longs.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }
        #endregion // Methods
    }
}
