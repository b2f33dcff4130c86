/*
 * Holds one tblChuveiroControlador row, with an Endereco string, a name, a description, and
 * references to a gateway and a document series. The class implements the DBEntityBase hooks that
 * write and load it. Property names, parameters and types share one alphabetical column order,
 * which the reader repeats with ID and UPD added.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblChuveiroControlador : DBEntityBase<Sige3Database>
    {
        private long _ID=0;
        private DateTime _UPD=new DateTime(1800,1,1);
        private long _USR=0;
        private long _PC=0;
        private Deleteds _deleted;
        /// <summary>
        /// The three string fields default to empty strings rather than null, so an entity that is
        /// never filled still sends non-null text for Descricao, Endereco and Nome.
        /// </summary>
        private string _Endereco="";
        private string _Nome="";
        private string _Descricao="";
        private long _refChuveiroGateWay=0;
        private long _refTipoDocumentoSerie=0;

        public tblChuveiroControlador(Sige3Database Database) : base(Database) { }

        public override long ID { get { return _ID; } set { _ID = value; } }	
        public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }	
        public virtual long USR { get { return _USR; } set { _USR = value; } }	
        public virtual long PC { get { return _PC; } set { _PC = value; } }	
        public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }	
        public virtual string Endereco { get { return _Endereco; } set { _Endereco = value; } }	
        public virtual string Nome { get { return _Nome; } set { _Nome = value; } }	
        public virtual string Descricao { get { return _Descricao; } set { _Descricao = value; } }	
        public virtual long refChuveiroGateWay { get { return _refChuveiroGateWay; } set { _refChuveiroGateWay = value; } }	
        public virtual long refTipoDocumentoSerie { get { return _refTipoDocumentoSerie; } set { _refTipoDocumentoSerie = value; } }	

        /// <summary>
        /// Builds eight insert values, without ID or UPD, in alphabetical column order.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
             Parameters.Add((int)deleted);
             Parameters.Add(_Descricao);
             Parameters.Add(_Endereco);
             Parameters.Add(_Nome);
             // PC and USR are taken from Database at write time, so the values written do not
             // depend on _PC or _USR.
             Parameters.Add(Database.GetPC());
             // The gateway and document series references both go through SetReference.
             Parameters.Add(SetReference(_refChuveiroGateWay));
             Parameters.Add(SetReference(_refTipoDocumentoSerie));
             Parameters.Add(Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
             Parameters.Add((int)deleted);
             Parameters.Add(_Descricao);
             Parameters.Add(_Endereco);
             Parameters.Add(_Nome);
             Parameters.Add(Database.GetPC());
             Parameters.Add(SetReference(_refChuveiroGateWay));
             Parameters.Add(SetReference(_refTipoDocumentoSerie));
             Parameters.Add(Database.GetUSR());
             // ID is appended after the same eight values as the insert, as the ninth argument
             // that identifies the row being updated.
             Parameters.Add(this.ID);
        }

        /// <summary>
        /// Reads ten columns by ordinal, with ID at 3 (between Endereco and Nome) and UPD at 8
        /// (between refTipoDocumentoSerie and USR). The row must arrive in exactly this order. The
        /// method always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _deleted = (Deleteds)dr.GetInt32(0);
            _Descricao = dr.GetString(1);
            _Endereco = dr.GetString(2);
            _ID = dr.GetInt64(3);
            _Nome = dr.GetString(4);
            _PC = dr.GetInt64(5);
            _refChuveiroGateWay = dr.GetInt64(6);
            _refTipoDocumentoSerie = dr.GetInt64(7);
            _UPD = dr.GetDateTime(8);
            _USR = dr.GetInt64(9);
            return true;
        }

        /// <summary>
        /// Eight writable column names in insert order, matched by position with FillTypes.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("Descricao");
            propriedades.Add("Endereco");
            propriedades.Add("Nome");
            propriedades.Add("PC");
            propriedades.Add("refChuveiroGateWay");
            propriedades.Add("refTipoDocumentoSerie");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Index 0 is the int for deleted, indexes 1 to 3 are the three strings, and indexes 4 to 7
        /// are the longs PC, both references and USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }

    }
}
