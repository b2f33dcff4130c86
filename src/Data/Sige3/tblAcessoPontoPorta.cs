/*
 * Represents a tblAcessoPontoPorta row tied to an access point by refAcessoPonto, carrying Nome, a
 * Rele number and TempoAbertura. InitFromReader fills nine fields from columns 0 to 8 in
 * alphabetical order. The insert builder emits seven values and the update builder the same seven
 * plus ID, each aligned by index with FillProperties and FillTypes. Writes take PC and USR from
 * the Database, so the fields of those names only hold what was last read.
 */
using QuabeLor.Data.Sige3;
using System;
using System.Collections.Generic;
using System.Text;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblAcessoPontoPorta : DBEntityBase<Sige3Database>
    {
        
        #region Construtor

        public tblAcessoPontoPorta(Sige3Database Database)
            : base(Database)
        {
        }

        #endregion

        #region Propriedades

        private long _ID = 0;
        public override long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private Deleteds _deleted = Deleteds.NotDeleted;
        public override Deleteds deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }

        /// <summary>
        /// Read from column 6 and written as the sixth value; no unit or range is enforced here.
        /// </summary>
        private int _TempoAbertura = 0;
        public virtual int TempoAbertura
        {
            get { return _TempoAbertura; }
            set { _TempoAbertura = value; }
        }

        private int _Rele = 0;
        public virtual int Rele
        {
            get { return _Rele; }
            set { _Rele = value; }
        }

        private DateTime _UPD = new DateTime(1800, 1, 1);
        public virtual DateTime UPD
        {
            get { return _UPD; }
            set { _UPD = value; }
        }

        private long _USR = 0;
        public virtual long USR
        {
            get { return _USR; }
            set { _USR = value; }
        }

        private long _PC = 0;
        public virtual long PC
        {
            get { return _PC; }
            set { _PC = value; }
        }

        private string _Nome = "";
        public virtual string Nome
        {
            get { return _Nome; }
            set { _Nome = value; }
        }

        private long _refAcessoPonto = 0;
        public virtual long refAcessoPonto
        {
            get { return _refAcessoPonto; }
            set { _refAcessoPonto = value; }
        }

        #endregion

        #region DBEntityBase Implementation

        /// <summary>
        /// Order must match FillProperties: deleted, Nome, PC, refAcessoPonto through SetReference,
        /// Rele, TempoAbertura, USR.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(_Nome);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refAcessoPonto));
            Parameters.Add(_Rele);
            Parameters.Add(_TempoAbertura);
            Parameters.Add(Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(_Nome);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refAcessoPonto));
            Parameters.Add(_Rele);
            Parameters.Add(_TempoAbertura);
            Parameters.Add(Database.GetUSR());
            // Adding ID last gives eight update values against seven named properties.
            Parameters.Add(ID);
        }

        /// <summary>
        /// Reads nine columns by index: deleted 0, ID 1, Nome 2, PC 3, refAcessoPonto 4, Rele 5,
        /// TempoAbertura 6, UPD 7, USR 8.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _deleted = (Deleteds)dr.GetInt32(0);
            _ID = dr.GetInt64(1);
            _Nome = dr.GetString(2);
            _PC = dr.GetInt64(3);
            _refAcessoPonto = dr.GetInt64(4);
            _Rele = dr.GetInt32(5);
            _TempoAbertura = dr.GetInt32(6);
            _UPD = dr.GetDateTime(7);
            _USR = dr.GetInt64(8);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("Nome");
            propriedades.Add("PC");
            propriedades.Add("refAcessoPonto");
            propriedades.Add("Rele");
            propriedades.Add("TempoAbertura");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Parallel to FillProperties. Rele and TempoAbertura are int, matching their fields, and
        /// deleted is int because the enum is cast to int when written.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(int));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
        }

        #endregion

    }
}
