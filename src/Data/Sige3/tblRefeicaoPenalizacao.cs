/*
 * Holds one database row tying a refUtilizador to a date, and offers a typed list that loads rows
 * through stored procedures. InitFromReader reads seven columns by position. The Fill methods
 * provide write values, names and types in the shared order Data, deleted, PC, refUtilizador, USR.
 * refUtilizador is the one value passed through SetReference before being sent. PC and USR on
 * writes come from the Database object, not the fields.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Classe tblRefeicaoPenalizacao
    /// </summary>
	[Serializable]
    public abstract class tblRefeicaoPenalizacao : DBEntityBase<Sige3Database>
    {
        public tblRefeicaoPenalizacao(Sige3Database Database) : base(Database) {}

        #region Variables
        private long _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        /// <summary>
        /// Both dates start at year 1800. Only Data is written, through GetValidDateTime, while UPD
        /// is read-only from the code's point of view.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private long _USR = 0;
        private long _PC = 0;
        /// <summary>
        /// Stored raw here, but both write methods wrap it in SetReference, so the parameter value
        /// comes from that call rather than from this field directly.
        /// </summary>
        private long _refUtilizador = 0;
        private DateTime _Data = new DateTime(1800, 1, 1);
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

        public virtual long refUtilizador
        {
            get { return _refUtilizador ; }
            set { _refUtilizador = value; }
        }

        public virtual DateTime Data
        {
            get { return _Data ; }
            set { _Data = value; }
        }

        #endregion

        #region Methods

        protected override void FillParametersInsert(List<object> Parameters)
        {
            // Five values in FillProperties order, ending with the USR taken from the Database.
            Parameters.Add(GetValidDateTime(_Data));
            Parameters.Add((int)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refUtilizador));
            Parameters.Add(Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
            // Insert values plus ID as a sixth and final parameter.
            Parameters.Add(GetValidDateTime(_Data));
            Parameters.Add((int)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refUtilizador));
            Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
        }

        /// <summary>
        /// Seven ordinals, with ID at 2 and UPD at 5. Returns true in every case.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _Data = dr.GetDateTime(0);
            _deleted = (Deleteds)dr.GetInt32(1);
            _ID = dr.GetInt64(2);
            _PC = dr.GetInt64(3);
            _refUtilizador = dr.GetInt64(4);
            _UPD = dr.GetDateTime(5);
            _USR = dr.GetInt64(6);

            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Data");
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refUtilizador");
            propriedades.Add("USR");
        }

        /// <summary>
        /// The long at position 3 matches refUtilizador even though the sent value is whatever
        /// SetReference returns.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }

        #endregion

    }

    /// <summary>
    /// Classe tblRefeicaoPenalizacaoList
    /// </summary>
    [Serializable]
    public abstract class tblRefeicaoPenalizacaoList<T> : DBEntityListBase<T, Sige3Database> where T : tblRefeicaoPenalizacao
    {
        public tblRefeicaoPenalizacaoList(Sige3Database Database) : base(Database) { }

        /// <summary>
        /// Loads rows from the stored procedure whose single argument is refUtilizador.
        /// </summary>
        public void SelectByrefUtilizador(long refUtilizador)
        {
            LoadFromSP("tblRefeicaoPenalizacao_SelectByrefUtilizador", new object[] {refUtilizador});
        }

        /// <summary>
        /// Arguments are passed positionally as refUtilizador then data, so the procedure's
        /// parameters must follow that order.
        /// </summary>
        public void SelectByrefUtilizadorData(long refUtilizador, DateTime data)
        {
            LoadFromSP("tblRefeicaoPenalizacao_clist_SelectByrefUtilizadorData", new object[] {refUtilizador, data});
        }
    }
}
