/*
 * Links an operator to a security profile as a Sige3 entity row. InitFromReader fills all seven
 * fields from reader columns in alphabetical order. FillParametersInsert and FillParametersUpdate
 * build the write values in the order that FillProperties names and FillTypes types. The profile
 * reference is passed through SetReference, while refOperador is passed as stored.
 */
using QuabeLor.Data.Sige3;
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class secOperadorProfile : DBEntityBase<Sige3Database>
    {

        #region Construtor

        public secOperadorProfile(Sige3Database Database)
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

        private long _refOperador = 0;
        public virtual long refOperador
        {
            get { return _refOperador; }
            set { _refOperador = value; }
        }

        private long _refSecurityProfile = 0;
        public virtual long refSecurityProfile
        {
            get { return _refSecurityProfile; }
            set { _refSecurityProfile = value; }
        }

        private Deleteds _deleted = Deleteds.NotDeleted;
        public override Deleteds deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }

        /// <summary>
        /// Only InitFromReader or the setter changes it. It starts at 1 Jan 1800 and is not among
        /// the written values.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
        public virtual DateTime UPD
        {
            get { return _UPD; }
            set { _UPD = value; }
        }

        private long _PC = 0;
        public virtual long PC
        {
            get { return _PC; }
            set { _PC = value; }
        }

        private long _USR = 0;
        public virtual long USR
        {
            get { return _USR; }
            set { _USR = value; }
        }

        #endregion

        #region DBEntityBase Implementation

        /// <summary>
        /// Five values, one per FillProperties entry: deleted as int, PC from the Database,
        /// refOperador unchanged, refSecurityProfile through SetReference, and USR from the
        /// Database.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refOperador);
            Parameters.Add(SetReference(_refSecurityProfile));
            Parameters.Add(Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refOperador);
            Parameters.Add(SetReference(_refSecurityProfile));
            Parameters.Add(Database.GetUSR());
            // ID is appended after the five shared values, so an update passes six values.
            Parameters.Add(ID);
        }

        /// <summary>
        /// Reads indexes 0 to 6 in alphabetical column order: deleted, ID, PC, refOperador,
        /// refSecurityProfile, UPD, USR.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _deleted = (Deleteds)dr.GetInt32(0);
            _ID = dr.GetInt64(1);
            _PC = dr.GetInt64(2);
            _refOperador = dr.GetInt64(3);
            _refSecurityProfile = dr.GetInt64(4);
            _UPD = dr.GetDateTime(5);
            _USR = dr.GetInt64(6);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refOperador");
            propriedades.Add("refSecurityProfile");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Only deleted, at index 0, is sent as int; PC, both references and USR are long.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }

        #endregion
    }
}
