/*
 * Holds one database row as an entity with three linking or counting values (refMarcacao,
 * refMovimento, Quat) and a Tipo code. InitFromReader loads all nine columns by position. The Fill
 * methods supply the base class with write values, names and types in one shared case-insensitive
 * name order: deleted, PC, Quat, refMarcacao, refMovimento, Tipo, USR. PC and USR are written from
 * the Database object, and UPD is read but never written.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Classe tblRefeicaoMarcacaoInfo
    /// </summary>
	[Serializable]
    public abstract class tblRefeicaoMarcacaoInfo : DBEntityBase<Sige3Database>
    {
        public tblRefeicaoMarcacaoInfo(Sige3Database Database) : base(Database) {}

        #region Variables
        /// <summary>
        /// Zero until a read or the setter assigns it. Only the update parameters carry it.
        /// </summary>
        private long _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        /// <summary>
        /// Loaded by InitFromReader, but never sent. Both write methods use Database.GetUSR() and
        /// Database.GetPC() in their place.
        /// </summary>
        private long _USR = 0;
        private long _PC = 0;
        private long _refMarcacao = 0;
        /// <summary>
        /// Sent unchanged as a long. Unlike refUtilizador in the penalty entity, it does not pass
        /// through SetReference.
        /// </summary>
        private long _refMovimento = 0;     
        private int _Tipo = 0;
        private int _Quat = 0;
		#endregion

        #region Getters & Setters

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
            get { return _UPD ; }
            set { _UPD = value; }
        }

        public virtual long USR
        {
            get { return _USR ; }
            set { _USR = value; }
        }

        public virtual long PC
        {
            get { return _PC ; }
            set { _PC = value; }
        }

        public virtual long refMarcacao
        {
            get { return _refMarcacao ; }
            set { _refMarcacao = value; }
        }

        public virtual long refMovimento
        {
            get { return _refMovimento; }
            set { _refMovimento = value; }
        }

        public virtual int Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }

        public virtual int Quat
        {
            get { return _Quat; }
            set { _Quat = value; }
        }

        #endregion

        #region Methods

        protected override void FillParametersInsert(List<object> Parameters)
        {
            // Seven values in FillProperties order. deleted goes out as int, and Quat and Tipo go
            // out as int to match the int entries in FillTypes.
            Parameters.Add((int)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Quat);
            Parameters.Add(_refMarcacao);
            Parameters.Add(_refMovimento);
            Parameters.Add(_Tipo);
            Parameters.Add(Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
            // Repeats the seven insert values and appends ID, giving eight parameters with the key
            // last.
            Parameters.Add((int)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Quat);
            Parameters.Add(_refMarcacao);
            Parameters.Add(_refMovimento);
            Parameters.Add(_Tipo);
            Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
        }

        /// <summary>
        /// Nine columns by ordinal, with ID at 1 and UPD at 7 placed in sorted order among the
        /// written columns. Quat and Tipo are read with GetInt32, so the columns must hold 32-bit
        /// values. Returns true unconditionally.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _deleted = (Deleteds)dr.GetInt32(0);
            _ID = dr.GetInt64(1);
            _PC = dr.GetInt64(2);
            _Quat = dr.GetInt32(3);
            _refMarcacao = dr.GetInt64(4);
            _refMovimento = dr.GetInt64(5);
            _Tipo = dr.GetInt32(6);
            _UPD = dr.GetDateTime(7);
            _USR = dr.GetInt64(8);

            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            // Names must line up one-to-one with FillParametersInsert and FillTypes. Seven
            // entries, ID and UPD excluded.
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("Quat");
            propriedades.Add("refMarcacao");
            propriedades.Add("refMovimento");
            propriedades.Add("Tipo");
            propriedades.Add("USR");
        }

        protected override void FillTypes(List<Type> tipos)
        {
            // Seven types in property order: int (deleted), long (PC), int (Quat), long, long, int
            // (Tipo), long (USR).
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
        }

        #endregion

    }

    /// <summary>
    /// Classe tblRefeicaoMarcacaoInfoList
    /// </summary>
    [Serializable]
    public abstract class tblRefeicaoMarcacaoInfoList<T> : DBEntityListBase<T, Sige3Database> where T : tblRefeicaoMarcacaoInfo
    {
        public tblRefeicaoMarcacaoInfoList(Sige3Database Database) : base(Database) { }
    }
}
