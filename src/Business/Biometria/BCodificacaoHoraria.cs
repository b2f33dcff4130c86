/*
 * Business wrapper for a time coding row. New instances start not deleted, stamped with the
 * current time and zero user and PC. GetByID returns null when the row isn't found. CanUpdate and
 * CanDelete clear Error and so always succeed, and DisplayName shows Nome.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;

namespace QuabeLor.Business.Biometria
{
    /// <summary>
    /// Time coding: a named set of time blocks (BHorario) that weekly profiles use per day.
    /// </summary>
    public class BCodificacaoHoraria : BioCodificacaoHoraria
    {
        public BCodificacaoHoraria(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public enum Errors { none }
        public Errors Error;

        public BCodificacaoHoraria Clone()
        {
            // This is a shallow MemberwiseClone, so referenced objects stay shared.
            return (BCodificacaoHoraria)MemberwiseClone();
        }

        public static BCodificacaoHoraria GetByID(Sige3Database db, long ID)
        {
            BCodificacaoHoraria item = new BCodificacaoHoraria(db);
            // When Select returns false because there is no such row, the caller gets null rather
            // than an empty item.
            if (!item.Select(ID))
                return null;
            return item;
        }

        /// <summary>
        /// Alias for ID: reading or writing it reads or writes ID itself.
        /// </summary>
        public long CodificacaoHorariaID
        {
            get { return ID; }
            set { ID = value; }
        }

        public override string ErrorMsg()
        {
            return "";
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        public override bool CanUpdate()
        {
            Error = Errors.none;
            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new BCodificacaoHorariaList(Database);
        }

        public override string DisplayName
        {
            get { return Nome; }
        }
    }
}
