/*
 * Maps one tblMBClienteHeader row to an object and loads header rows either by processing
 * reference or through a date-driven stored procedure. The entity builds ordered parameter lists
 * for insert and update, rebuilds itself from a data reader by column position, and names and
 * types its columns for DBEntityBase. All of these use one alphabetical column order. Origin and
 * destination institution ids, sequence, entity and currency code are int, while IDFicheiro and
 * IDUltimoFicheiro are strings.
 */
using System;
using System.Collections.Generic;


namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Column order is alphabetical: CodigoMoeda, deleted, Entidade, FicheiroData,
    /// FicheiroSequencia, IDFicheiro, IDInstituicaoDestino, IDInstituicaoOrigem, IDUltimoFicheiro,
    /// PC, refMBProcessamento, TipoFicheiro, TipoRegisto, USR. Destino therefore comes before
    /// Origem in every list, which is the reverse of the order the fields are declared in.
    /// </summary>
    [Serializable]
    public abstract class tblMBClienteHeader : DBEntityBase<Sige3Database>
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
        /// IDFicheiro and IDUltimoFicheiro are strings, but the IDInstituicao fields are int.
        /// Similar names do not mean similar types here.
        /// </summary>
        private string _TipoFicheiro = "";
        private int _IDInstituicaoOrigem = 0;
        private int _IDInstituicaoDestino = 0;
        private int _FicheiroSequencia = 0;
        /// <summary>
        /// A date starts at 1 January 1800, so a header that was never given a file date still
        /// carries a fixed value.
        /// </summary>
        private DateTime _FicheiroData = new DateTime(1800, 1, 1);
        private string _IDFicheiro = "";
        private string _IDUltimoFicheiro = "";
        private int _Entidade = 0;
        private int _CodigoMoeda = 0;
        private long _refMBProcessamento = 0;
    
        /// <summary>
        /// The Database given here is the source of the PC and USR values written on insert and
        /// update.
        /// </summary>
        public tblMBClienteHeader(Sige3Database Database) : base(Database) { }
    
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
    
        public virtual string TipoFicheiro
        {
            get { return _TipoFicheiro; }
            set { _TipoFicheiro = value; }
        }
    
        public virtual int IDInstituicaoOrigem
        {
            get { return _IDInstituicaoOrigem; }
            set { _IDInstituicaoOrigem = value; }
        }
    
        public virtual int IDInstituicaoDestino
        {
            get { return _IDInstituicaoDestino; }
            set { _IDInstituicaoDestino = value; }
        }
    
        public virtual int FicheiroSequencia
        {
            get { return _FicheiroSequencia; }
            set { _FicheiroSequencia = value; }
        }
    
        public virtual DateTime FicheiroData
        {
            get { return _FicheiroData; }
            set { _FicheiroData = value; }
        }
    
        public virtual string IDFicheiro
        {
            get { return _IDFicheiro; }
            set { _IDFicheiro = value; }
        }
    
        public virtual string IDUltimoFicheiro
        {
            get { return _IDUltimoFicheiro; }
            set { _IDUltimoFicheiro = value; }
        }
    
        public virtual int Entidade
        {
            get { return _Entidade; }
            set { _Entidade = value; }
        }
    
        public virtual int CodigoMoeda
        {
            get { return _CodigoMoeda; }
            set { _CodigoMoeda = value; }
        }
    
        public virtual long refMBProcessamento
        {
            get { return _refMBProcessamento; }
            set { _refMBProcessamento = value; }
        }
    
        /// <summary>
        /// Builds fourteen values in the alphabetical column order. FicheiroData goes through
        /// GetValidDateTime and the reference through SetReference. PC and USR come from Database,
        /// not from the _PC and _USR fields.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(_CodigoMoeda);
            Parameters.Add((int)deleted);
            Parameters.Add(_Entidade);
            Parameters.Add(GetValidDateTime(_FicheiroData));
            Parameters.Add(_FicheiroSequencia);
            Parameters.Add(_IDFicheiro);
            // Destino is added before Origem to keep alphabetical order; swapping the two would
            // store each institution in the other's column, because both are int.
            Parameters.Add(_IDInstituicaoDestino);
            Parameters.Add(_IDInstituicaoOrigem);
            Parameters.Add(_IDUltimoFicheiro);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refMBProcessamento));
            Parameters.Add(_TipoFicheiro);
            Parameters.Add(_TipoRegisto);
            Parameters.Add(Database.GetUSR());
        }
    
        /// <summary>
        /// Sends the insert's fourteen values in the same order, then ID as the fifteenth and last.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(_CodigoMoeda);
            Parameters.Add((int)deleted);
            Parameters.Add(_Entidade);
            Parameters.Add(GetValidDateTime(_FicheiroData));
            Parameters.Add(_FicheiroSequencia);
            Parameters.Add(_IDFicheiro);
            Parameters.Add(_IDInstituicaoDestino);
            Parameters.Add(_IDInstituicaoOrigem);
            Parameters.Add(_IDUltimoFicheiro);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refMBProcessamento));
            Parameters.Add(_TipoFicheiro);
            Parameters.Add(_TipoRegisto);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);	
        } 
    
        /// <summary>
        /// Expects sixteen columns. ID sits at ordinal 5, because it sorts just before IDFicheiro,
        /// and UPD sits at ordinal 14. Any procedure whose rows are loaded here must return exactly
        /// this column layout.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _CodigoMoeda = dr.GetInt32(0);
		    _deleted = (Deleteds)dr.GetInt32(1);
		    _Entidade = dr.GetInt32(2);
		    _FicheiroData = dr.GetDateTime(3);
		    _FicheiroSequencia = dr.GetInt32(4);
		    _ID = dr.GetInt64(5);
		    _IDFicheiro = dr.GetString(6);
		    // Ordinal 7 is Destino and ordinal 8 is Origem, matching the parameter order.
		    _IDInstituicaoDestino = dr.GetInt32(7);
		    _IDInstituicaoOrigem = dr.GetInt32(8);
		    _IDUltimoFicheiro = dr.GetString(9);
		    _PC = dr.GetInt64(10);
		    _refMBProcessamento = dr.GetInt64(11);
		    _TipoFicheiro = dr.GetString(12);
		    _TipoRegisto = dr.GetString(13);
		    _UPD = dr.GetDateTime(14);
		    _USR = dr.GetInt64(15);
            return true;
        }
    
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("CodigoMoeda");
		    propriedades.Add("deleted");
		    propriedades.Add("Entidade");
		    propriedades.Add("FicheiroData");
		    propriedades.Add("FicheiroSequencia");
		    propriedades.Add("IDFicheiro");
		    propriedades.Add("IDInstituicaoDestino");
		    propriedades.Add("IDInstituicaoOrigem");
		    propriedades.Add("IDUltimoFicheiro");
		    propriedades.Add("PC");
		    propriedades.Add("refMBProcessamento");
		    propriedades.Add("TipoFicheiro");
		    propriedades.Add("TipoRegisto");
		    propriedades.Add("USR");
        }
    
        /// <summary>
        /// The types line up with FillProperties by position: the three int columns CodigoMoeda,
        /// deleted and Entidade come first, then FicheiroData as DateTime.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
                tipos.Add(typeof(int));
		    tipos.Add(typeof(int));
		    tipos.Add(typeof(int));
		    tipos.Add(typeof(DateTime));
		    tipos.Add(typeof(int));
		    tipos.Add(typeof(string));
		    tipos.Add(typeof(int));
		    tipos.Add(typeof(int));
		    tipos.Add(typeof(string));
		    tipos.Add(typeof(long));
		    tipos.Add(typeof(long));
		    tipos.Add(typeof(string));
		    tipos.Add(typeof(string));
		    tipos.Add(typeof(long));
        }
    }

    /// <summary>
    /// Holds header rows; both queries only forward their arguments to LoadFromSP.
    /// </summary>
    [Serializable]
    public abstract class tblMBClienteHeaderList<T> : DBEntityListBase<T, Sige3Database>
                                        where T : tblMBClienteHeader
    {
        public tblMBClienteHeaderList(Sige3Database Database) : base(Database) { }
    
        // Select foreign key
        public void SelectByrefMBProcessamento(long refMBProcessamento)
        {
            LoadFromSP("tblMBClienteHeader_SelectByrefMBProcessamento", refMBProcessamento);
        }
    
        // List Data
                public void SelectLastSend(DateTime data)
        {
            LoadFromSP("tblMBClienteHeader_clist_SelectLastSend", data);
        }
    }
    // Class

}

// Namespace
