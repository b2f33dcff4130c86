/*
 * Maps one terminal record between object fields and the database. InitFromReader fills the fields
 * from a reader row by column position. FillParametersInsert and FillParametersUpdate build
 * positional argument lists for writes, and FillProperties and FillTypes describe those same write
 * columns by name and type. These four lists run in parallel, so adding, removing or reordering a
 * column means editing every one of them as well as the reader ordinals. Writes take PC and USR
 * from the Database rather than from the entity's own fields, and UPD is only ever read.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    [System.Serializable]
    public abstract class tblAcessoTerminal : DBEntityBase<Sige3Database>
    {
        private long _ID = 0;
        private Deleteds _deleted = 0;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private long _USR = 0;
        private long _PC = 0;
        private int _Tipo = 0;
        private long _refRefeitorio = 0;
        private long _refAcessoPonto = 0;
        private long _refRedeCanCard = 0;
        private long _refRedeEthernet = 0;
        private int _Valor = 0;
        private long _refBioterminal = 0;
        private long _refMxReader = 0;
        private long _refUHFReader = 0;

        public tblAcessoTerminal(Sige3Database Database) : base(Database) {  }

        public override long ID
        {
            set { _ID = value; }
            get { return _ID; }
        }

        /// <summary>
        /// Alias of ID: both properties read and write the same _ID field, so setting TerminalID
        /// also changes ID.
        /// </summary>
        public long TerminalID
        {
          set {  _ID = value; }
          get {  return _ID; }
        }

        public override Deleteds deleted
        {
            set { _deleted = value; }
            get { return _deleted; }
        }

        public virtual DateTime UPD
        {
            set { _UPD = value; }
            get { return _UPD; }
        }

        /// <summary>
        /// Setting USR or PC changes only the in-memory value, because the write lists use
        /// Database.GetUSR() and Database.GetPC() instead.
        /// </summary>
        public virtual long USR
        {
            set { _USR = value; }
            get { return _USR; }
        }

        public virtual long PC
        {
            set { _PC = value; }
            get { return _PC; }
        }

        public virtual int Tipo
        {
            set { _Tipo = value; }
            get { return _Tipo; }
        }

        public virtual long refRefeitorio
        {
            set { _refRefeitorio = value; }
            get { return _refRefeitorio; }
        }

        public virtual long refAcessoPonto
        {
            set { _refAcessoPonto = value; }
            get { return _refAcessoPonto; }
        }

        public virtual long refRedeCanCard
        {
            set { _refRedeCanCard = value; }
            get { return _refRedeCanCard; }
        }

        public virtual long refRedeEthernet
        {
            set { _refRedeEthernet = value; }
            get { return _refRedeEthernet; }
        }

        public virtual int Valor
        {
            set { _Valor = value; }
            get { return _Valor; }
        }

        public virtual long refBioterminal
        {
            set { _refBioterminal = value; }
            get { return _refBioterminal; }
        }

        public virtual long refMxReader
        {
            set { _refMxReader = value; }
            get { return _refMxReader; }
        }

        public virtual long refUHFReader
        {
            set { _refUHFReader = value; }
            get { return _refUHFReader; }
        }



        /// <summary>
        /// Parameters are positional and follow the FillProperties order exactly: deleted, PC,
        /// refAcessoPonto, refBioterminal, refMxReader, refRedeCanCard, refRedeEthernet,
        /// refRefeitorio, refUHFReader, Tipo, USR and Valor, 12 in all.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            // The Deleteds enum is sent as its int value, which matches the int entry in FillTypes
            // and the GetInt32 read in InitFromReader.
            Parameters.Add((int)deleted);
            Parameters.Add(Database.GetPC());
            // refAcessoPonto, refRedeCanCard and refRedeEthernet go through SetReference, while
            // the other references are sent as raw longs. Keep each field's handling the same in
            // both insert and update.
            Parameters.Add(SetReference(_refAcessoPonto));
            Parameters.Add(_refBioterminal);
            Parameters.Add(_refMxReader);
            Parameters.Add(SetReference(_refRedeCanCard));
            Parameters.Add(SetReference(_refRedeEthernet));
            Parameters.Add(_refRefeitorio);
            Parameters.Add(_refUHFReader);
            Parameters.Add(_Tipo);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(_Valor);
        }

        /// <summary>
        /// Same 12 parameters as the insert, in the same order, with ID appended as the 13th and
        /// last to identify the row.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refAcessoPonto));
            Parameters.Add(_refBioterminal);
            Parameters.Add(_refMxReader);
            Parameters.Add(SetReference(_refRedeCanCard));
            Parameters.Add(SetReference(_refRedeEthernet));
            Parameters.Add(_refRefeitorio);
            Parameters.Add(_refUHFReader);
            Parameters.Add(_Tipo);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(_Valor);
            Parameters.Add(ID);  
        }

        /// <summary>
        /// Reads 14 columns by ordinal in the write order, with ID inserted at 9 and UPD at 11. For
        /// example, column 5 goes to _refRedeCanCard and column 10 to _Tipo. A change to the
        /// procedure's column order must be mirrored here.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            // Casts the stored int back to Deleteds, the inverse of the (int) cast used on write.
            _deleted = (Deleteds)dr.GetInt32(0);
            _PC = dr.GetInt64(1);
            _refAcessoPonto = dr.GetInt64(2);
            _refBioterminal = dr.GetInt64(3);
            _refMxReader = dr.GetInt64(4);
            _refRedeCanCard = dr.GetInt64(5);
            _refRedeEthernet = dr.GetInt64(6);
            _refRefeitorio = dr.GetInt64(7);
            _refUHFReader = dr.GetInt64(8);
            _ID = dr.GetInt64(9);
            _Tipo = dr.GetInt32(10);
            _UPD = dr.GetDateTime(11);
            _USR = dr.GetInt64(12);
            _Valor = dr.GetInt32(13);
            return true;
        }

        /// <summary>
        /// Names the 12 write columns in the same order as the parameter lists. ID and UPD are
        /// absent because they are never written.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refAcessoPonto");
            propriedades.Add("refBioterminal");
            propriedades.Add("refMxReader");
            propriedades.Add("refRedeCanCard");
            propriedades.Add("refRedeEthernet");
            propriedades.Add("refRefeitorio");
            propriedades.Add("refUHFReader");
            propriedades.Add("Tipo");
            propriedades.Add("USR");
            propriedades.Add("Valor");
        }


        /// <summary>
        /// Holds one type per name in FillProperties, matched position for position. Entry 0 is int
        /// for deleted, entries 1 to 8 are long for PC and the seven references, then come int for
        /// Tipo, long for USR and int for Valor.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(int));
        }
    }
}
