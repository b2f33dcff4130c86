/*
 * Business entity over a tblUpdatesDisponiveis record. Besides audit defaults, ID-based equality
 * and lookup, it splits the dotted Versao string into four numeric parts and formats Data as a
 * sortable string, so a list of updates can be ordered by date or compared by version number.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Config;
using QuabeLor.Types;
using QuabeLor.Strings;


namespace QuabeLor.Business.NotasFaltas
{
    public class UpdatesDisponiveis : tblUpdatesDisponiveis
    {
        public enum Errors
        {
            none,
        }

        #region Construtor
        /// <summary>
        /// Zero-padded fields, largest unit first, on a 24-hour clock, so ordinal string order
        /// matches time order; for example, 09:00 sorts before 14:00 on the same day.
        /// </summary>
        public string DataToSort
        {
            get
            {
                return (Data.ToString("yyyy-MM-dd HH:mm:ss"));

            }
        }

        /// <summary>
        /// Each version part falls back to 0 on any failure: a null Versao, a missing part, or text
        /// that isn't a whole number or is too large. For Versao "3.12", Major is 3, Minor is 12,
        /// and Build and Revision are 0.
        /// </summary>
        public int Major
        {
            get
            {
                try
                {
                    return Int32.Parse(this.Versao.Split('.')[0]);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public int Minor
        {
            get
            {
                try
                {
                    return Int32.Parse(this.Versao.Split('.')[1]);
                }
                catch
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Same pattern as Major, using the third dot-separated part.
        /// </summary>
        public int Build
        {
            get { try
                {
                    return Int32.Parse(this.Versao.Split('.')[2]);
                }
                catch
                {
                    return 0;
                }
             }
        }


        public int Revision
        {
            get
            {
                try
                {
                    return Int32.Parse(this.Versao.Split('.')[3]);
                }
                catch
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Defaults for a fresh record: not deleted and stamped with the current time.
        /// </summary>
        public UpdatesDisponiveis(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        /// <summary>
        /// Shallow copy; reference fields are shared with the original.
        /// </summary>
        public UpdatesDisponiveis Clone()
        {
            return ((UpdatesDisponiveis)MemberwiseClone());
        }

        /// <summary>
        /// Identity is by ID alone; null gives false.
        /// </summary>
        public bool Equals(UpdatesDisponiveis Ano)
        {
            if (Ano == null) return false;
            else return (Ano.ID == ID);
        }

        public override bool CanUpdate()
        {
            return true;
        }

        #endregion

        #region Errors
        /// <summary>
        /// Nothing in this class assigns Error, so NoError stays true unless outside code sets it.
        /// </summary>
        public Errors Error;

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default: return "</span></ul></I>";
            }
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        #endregion
        #region Can
        public override bool CanDelete()
        {
            return true;
        }

        #endregion

        /// <summary>
        /// Returns null when Select finds no row with this ID.
        /// </summary>
        public static UpdatesDisponiveis GetByID(Sige3Database db, long ID)
        {
            UpdatesDisponiveis up = new UpdatesDisponiveis(db);
            if (!up.Select(ID)) return null;
            else return up;
        }

        #region DBEntityBase

        public override IDBEntityListBase GetListInstance()
        {

            return new UpdatesDisponiveisList(base.Database);
        }

        public override string DisplayName
        {
            get
            {
                return "";
            }
        }

        public override bool Delete()
        {
            return base.Delete();
        }



        #endregion
    }
}
