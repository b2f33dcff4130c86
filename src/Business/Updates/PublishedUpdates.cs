/*
 * Entity for a published update record, identified by PublishedUpdatesID and carrying a file name,
 * date and version. The constructor gives each field a default, with an empty FileName and Version
 * 0, so a new record fails CanUpdate until both are set. GetLast fetches the latest record through
 * PublishedUpdatesList.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Updates
{
    public class PublishedUpdates : corPublishedUpdates
    {

        #region Constructor
        public PublishedUpdates(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            FileName = "";
            Date = MioTime.Now;
            Version = 0;
        }
        #endregion

        /// <summary>
        /// Shallow copy made with MemberwiseClone, so reference-typed fields are shared with the
        /// original.
        /// </summary>
        public PublishedUpdates Clone()
        {
            return (PublishedUpdates)base.MemberwiseClone();
        }

        /// <summary>
        /// Compares by PublishedUpdatesID only; null gives false. This is an overload, not an
        /// override of object.Equals, so it applies only where the argument's static type is
        /// PublishedUpdates.
        /// </summary>
        public bool Equals(PublishedUpdates obj)
        {
            if (obj == null)
                return false;

            return obj.PublishedUpdatesID == PublishedUpdatesID;
        } 


        #region Errors

        public enum Errors { none, FileNameNull, VersionNull }
        public Errors Error = Errors.none;
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.FileNameNull:
                    return Strings.MioResources.O_nome_do_ficheiro_nao_pode_ser_vazio;

                case Errors.VersionNull:
                    return Strings.MioResources.A_versao_nao_pode_ser_vazio;
            }
            return "";
        }
        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        #endregion

        #region Safe Update

        public override bool CanUpdate()
        {
            Error = Errors.none;
            // The checks stop at the first failure because each one is guarded by NoError. With
            // FileName empty and Version 0, the error is FileNameNull.
            if (NoError && FileName.Length == 0)
                Error = Errors.FileNameNull;

            if (NoError && Version == 0)
                Error = Errors.VersionNull;

            return NoError;
        }
        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }
        #endregion

        /// <summary>
        /// Null when SelectLast loads no row; otherwise it returns the first loaded row.
        /// </summary>
        public static PublishedUpdates GetLast(Sige3Database database)
        {
            PublishedUpdatesList list = new PublishedUpdatesList(database);
            list.SelectLast();
            if (list.Count == 0)
                return null;

            return list[0];
        }


        #region Lazy Object

        public override IDBEntityListBase GetListInstance()
        {
            return new PublishedUpdatesList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
        #endregion
    }
}
