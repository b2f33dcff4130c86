/*
 * Represents a tblAcessoPontoElevadorPiso row with a Nome and a Rele number, linked to an elevator
 * access point by refAcessoPontoElevador. InitFromReader takes eight columns by alphabetical
 * index. The insert and update builders emit six values aligned by index with FillProperties and
 * FillTypes, and update adds ID last. PC and USR are written from the Database, not from this
 * object's fields.
 */
using QuabeLor.Data.Sige3;
using System;
using System.Collections.Generic;
using System.Text;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblAcessoPontoElevadorPiso : DBEntityBase<Sige3Database>
    {
        
        #region Construtor

        public tblAcessoPontoElevadorPiso(Sige3Database Database)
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

        private long _refAcessoPontoElevador = 0;
        public virtual long refAcessoPontoElevador
        {
            get { return _refAcessoPontoElevador; }
            set { _refAcessoPontoElevador = value; }
        }

        private string _Nome = "";
        public virtual string Nome
        {
            get { return _Nome; }
            set { _Nome = value; }
        }

        /// <summary>
        /// Int stored and sent unchanged; nothing here checks its range.
        /// </summary>
        private int _Rele = 0;
        public virtual int Rele
        {
            get { return _Rele; }
            set { _Rele = value; }
        }

        #endregion

        #region DBEntityBase Implementation

        /// <summary>
        /// Six values in order: deleted as int, Nome, PC from the Database, the elevator reference
        /// through SetReference, Rele, and USR from the Database.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(_Nome);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refAcessoPontoElevador));
            Parameters.Add(_Rele);
            Parameters.Add(Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(_Nome);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refAcessoPontoElevador));
            Parameters.Add(_Rele);
            Parameters.Add(Database.GetUSR());
            // The only difference from insert is ID, sent as a seventh value at the end.
            Parameters.Add(ID);
        }

        /// <summary>
        /// Reads indexes 0 to 7 in alphabetical order: deleted, ID, Nome, PC,
        /// refAcessoPontoElevador, Rele, UPD, USR. ID and UPD are read but are not in the property
        /// list.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _deleted = (Deleteds)dr.GetInt32(0);
            _ID = dr.GetInt64(1);
            _Nome = dr.GetString(2);
            _PC = dr.GetInt64(3);
            _refAcessoPontoElevador = dr.GetInt64(4);
            _Rele = dr.GetInt32(5);
            _UPD = dr.GetDateTime(6);
            _USR = dr.GetInt64(7);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("Nome");
            propriedades.Add("PC");
            propriedades.Add("refAcessoPontoElevador");
            propriedades.Add("Rele");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Types by index: int for deleted, string for Nome, long for PC and the reference, int for
        /// Rele, long for USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
        }

        #endregion

    }
}
