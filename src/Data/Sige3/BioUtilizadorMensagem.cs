/*
 * Maps one row holding a message for a referenced utilizador, with NumeroDias and Repeticoes
 * counts, onto a serializable Sige3Database entity. The four Fill overrides describe seven written
 * slots in matching order, and update appends ID. InitFromReader reads nine columns by ordinal in
 * alphabetical name order, so ID comes second. Unlike the face entities, refUtilizador is sent
 * raw, without SetReference.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace QuabeLor.Data.Sige3
{
    using QuabeLor.Data;

    [Serializable()]
    public abstract class BioUtilizadorMensagem : DBEntityBase<Sige3Database>
    {
        private Int64 _ID = 0;
        /// <summary>
        /// Set only from reader column 7 and never sent by any Fill method.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
        /// <summary>
        /// _PC and _USR hold read values; writes use Database.GetPC() and Database.GetUSR()
        /// instead.
        /// </summary>
        private Int64 _PC = 0;
        private Int64 _USR = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private Int64 _refUtilizador = 0;
        private String _Mensagem = "";
        private Int32 _NumeroDias = 0;
        private Int32 _Repeticoes = 0;

        public BioUtilizadorMensagem(Sige3Database Database)
            : base(Database)
        {
        }

        public override Int64 ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public virtual DateTime UPD
        {
            get { return _UPD; }
            set { _UPD = value; }
        }
        public virtual Int64 PC
        {
            get { return _PC; }
            set { _PC = value; }
        }
        public virtual Int64 USR
        {
            get { return _USR; }
            set { _USR = value; }
        }
        public override Deleteds deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }
        public virtual Int64 refUtilizador
        {
            get { return _refUtilizador; }
            set { _refUtilizador = value; }
        }
        public virtual String Mensagem
        {
            get { return _Mensagem; }
            set { _Mensagem = value; }
        }
        public virtual Int32 NumeroDias
        {
            get { return _NumeroDias; }
            set { _NumeroDias = value; }
        }
        public virtual Int32 Repeticoes
        {
            get { return _Repeticoes; }
            set { _Repeticoes = value; }
        }

        /// <summary>
        /// Seven slots in the order deleted, Mensagem, NumeroDias, PC, refUtilizador, Repeticoes,
        /// USR, aligned with FillProperties and FillTypes.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((Int32)this.deleted);
            Parameters.Add(_Mensagem);
            Parameters.Add(_NumeroDias);
            Parameters.Add(this.Database.GetPC());
            // Passed as the raw Int64, unlike BioUtilizadorFace, which wraps it in SetReference.
            Parameters.Add(_refUtilizador);
            Parameters.Add(_Repeticoes);
            Parameters.Add(this.Database.GetUSR());
        }
        /// <summary>
        /// The insert slots followed by ID as slot 7.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((Int32)this.deleted);
            Parameters.Add(_Mensagem);
            Parameters.Add(_NumeroDias);
            Parameters.Add(this.Database.GetPC());
            Parameters.Add(_refUtilizador);
            Parameters.Add(_Repeticoes);
            Parameters.Add(this.Database.GetUSR());
            Parameters.Add(this.ID);
        }

        /// <summary>
        /// Column order is alphabetical by name: ID is at 1 and UPD at 7, so the later columns do
        /// not line up with the parameter slots. Always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._deleted = (Deleteds)dr.GetInt32(0);
            this._ID = dr.GetInt64(1);
            this._Mensagem = dr.GetString(2);
            this._NumeroDias = dr.GetInt32(3);
            this._PC = dr.GetInt64(4);
            this._refUtilizador = dr.GetInt64(5);
            this._Repeticoes = dr.GetInt32(6);
            this._UPD = dr.GetDateTime(7);
            this._USR = dr.GetInt64(8);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("Mensagem");
            propriedades.Add("NumeroDias");
            propriedades.Add("PC");
            propriedades.Add("refUtilizador");
            propriedades.Add("Repeticoes");
            propriedades.Add("USR");
        }
        /// <summary>
        /// Slot 1 is String for Mensagem; the two counters are Int32 and PC, refUtilizador and USR
        /// are Int64.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(String));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int64));
        }
    }
}
