/*
 * Entity row linking an access rule profile, an elevator rule profile and a terminal id.
 * InitFromReader fills eight fields from columns 0 to 7 in alphabetical order. The insert builder
 * emits six values and the update builder the same six plus ID, kept aligned by index with
 * FillProperties and FillTypes. Both rule-profile references go through SetReference, while
 * refTerminalID is passed as stored, and PC and USR come from the Database.
 */
using QuabeLor.Data.Sige3;
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblAcessoRegraProfilesTranslation : DBEntityBase<Sige3Database>
    {
        
        #region Construtor

        public tblAcessoRegraProfilesTranslation(Sige3Database Database)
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
        /// Defaults to 1 Jan 1800 and changes only through InitFromReader or the setter; no write
        /// sends it.
        /// </summary>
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

        private long _refAcessoRegraProfiles = 0;
        public virtual long refAcessoRegraProfiles
        {
            get { return _refAcessoRegraProfiles; }
            set { _refAcessoRegraProfiles = value; }
        }

        private long _refAcessoRegraElevadorProfiles = 0;
        public virtual long refAcessoRegraElevadorProfiles
        {
            get { return _refAcessoRegraElevadorProfiles; }
            set { _refAcessoRegraElevadorProfiles = value; }
        }

        /// <summary>
        /// Plain long, sent without SetReference, unlike the two profile references beside it.
        /// </summary>
        private long _refTerminalID = 0;
        public virtual long refTerminalID
        {
            get { return _refTerminalID; }
            set { _refTerminalID = value; }
        }

        #endregion

        #region DBEntityBase Implementation

        /// <summary>
        /// The elevator profile reference comes before the rule profile reference, matching the
        /// alphabetical order in FillProperties. Swapping them would pass each value to the other's
        /// parameter.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refAcessoRegraElevadorProfiles));
            Parameters.Add(SetReference(_refAcessoRegraProfiles));
            Parameters.Add(_refTerminalID);
            Parameters.Add(Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refAcessoRegraElevadorProfiles));
            Parameters.Add(SetReference(_refAcessoRegraProfiles));
            Parameters.Add(_refTerminalID);
            Parameters.Add(Database.GetUSR());
            // ID is the seventh and last update value.
            Parameters.Add(ID);
        }

        /// <summary>
        /// Reads indexes 0 to 7: deleted, ID, PC, refAcessoRegraElevadorProfiles,
        /// refAcessoRegraProfiles, refTerminalID, UPD, USR.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _deleted = (Deleteds)dr.GetInt32(0);
            _ID = dr.GetInt64(1);
            _PC = dr.GetInt64(2);
            _refAcessoRegraElevadorProfiles = dr.GetInt64(3);
            _refAcessoRegraProfiles = dr.GetInt64(4);
            _refTerminalID = dr.GetInt64(5);
            _UPD = dr.GetDateTime(6);
            _USR = dr.GetInt64(7);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refAcessoRegraElevadorProfiles");
            propriedades.Add("refAcessoRegraProfiles");
            propriedades.Add("refTerminalID");
            propriedades.Add("USR");
        }

        /// <summary>
        /// deleted is int; the other five, including refTerminalID, are long.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }

        #endregion
    }
}
