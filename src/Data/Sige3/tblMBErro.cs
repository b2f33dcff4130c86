/*
 * Maps one tblMBErro row, which holds an error code, description, source record and record type
 * linked to a processing reference. The class builds the ordered insert and update parameters,
 * reads itself from a data reader by column ordinal, and lists its column names and types for
 * DBEntityBase. All of these use the same alphabetical column order. Every descriptive column is a
 * string; the only numeric columns are the reference, deleted, PC and USR.
 */
using System;
using System.Collections.Generic;


namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Column order is CodigoErro, deleted, DescritivoErro, PC, refMBProcessamento, RegistoOrigem,
    /// TipoRegisto, USR. This is alphabetical ignoring case, so refMBProcessamento comes before
    /// RegistoOrigem.
    /// </summary>
    [Serializable]
    public abstract class tblMBErro : DBEntityBase<Sige3Database>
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
        /// Text fields start empty rather than null, so an error built without them is still
        /// written with empty strings.
        /// </summary>
        private string _RegistoOrigem = "";
        private string _CodigoErro = "";
        private string _DescritivoErro = "";
        private long _refMBProcessamento = 0;
    
        public tblMBErro(Sige3Database Database) : base(Database) { }
    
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
    
        public virtual string RegistoOrigem
        {
            get { return _RegistoOrigem; }
            set { _RegistoOrigem = value; }
        }
    
        public virtual string CodigoErro
        {
            get { return _CodigoErro; }
            set { _CodigoErro = value; }
        }
    
        public virtual string DescritivoErro
        {
            get { return _DescritivoErro; }
            set { _DescritivoErro = value; }
        }
    
        public virtual long refMBProcessamento
        {
            get { return _refMBProcessamento; }
            set { _refMBProcessamento = value; }
        }
    
        /// <summary>
        /// Builds eight values, with the reference passed through SetReference. ID and UPD are not
        /// sent, and PC and USR come from Database rather than from this object's fields.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(_CodigoErro);
            Parameters.Add((int)deleted);
            Parameters.Add(_DescritivoErro);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refMBProcessamento));
            Parameters.Add(_RegistoOrigem);
            Parameters.Add(_TipoRegisto);
            Parameters.Add(Database.GetUSR());
        }
    
        /// <summary>
        /// Sends the same eight values as the insert, then ID as the ninth and last.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(_CodigoErro);
            Parameters.Add((int)deleted);
            Parameters.Add(_DescritivoErro);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refMBProcessamento));
            Parameters.Add(_RegistoOrigem);
            Parameters.Add(_TipoRegisto);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);	
        } 
    
        /// <summary>
        /// Expects ten columns in alphabetical order, with ID at ordinal 3 and UPD at ordinal 8.
        /// The reads are typed, so a procedure returning another layout fails or fills the wrong
        /// fields.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _CodigoErro = dr.GetString(0);
		    _deleted = (Deleteds)dr.GetInt32(1);
		    _DescritivoErro = dr.GetString(2);
		    _ID = dr.GetInt64(3);
		    _PC = dr.GetInt64(4);
		    _refMBProcessamento = dr.GetInt64(5);
		    _RegistoOrigem = dr.GetString(6);
		    _TipoRegisto = dr.GetString(7);
		    _UPD = dr.GetDateTime(8);
		    _USR = dr.GetInt64(9);
            return true;
        }
    
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("CodigoErro");
		    propriedades.Add("deleted");
		    propriedades.Add("DescritivoErro");
		    propriedades.Add("PC");
		    propriedades.Add("refMBProcessamento");
		    propriedades.Add("RegistoOrigem");
		    propriedades.Add("TipoRegisto");
		    propriedades.Add("USR");
        }
    
        /// <summary>
        /// Each type matches FillProperties by position: four strings, the int deleted, and three
        /// longs for PC, the reference and USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(string));
		    tipos.Add(typeof(int));
		    tipos.Add(typeof(string));
		    tipos.Add(typeof(long));
		    tipos.Add(typeof(long));
		    tipos.Add(typeof(string));
		    tipos.Add(typeof(string));
		    tipos.Add(typeof(long));
        }
    }
    // Class

}

// Namespace
