/*
 * Business wrapper over one schedule window row. Besides the usual defaults, loading and
 * always-passing validation, it offers Igual, which BSchedule.IgualA uses to decide whether a
 * stored schedule already has the windows of a web-service request.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;

namespace QuabeLor.Business.Biometria
{
    /// <summary>
    /// One time window of a terminal schedule and the weekdays it applies to.
    /// </summary>
    public class BScheduleTime : BioScheduleTime
    {
        /// <summary>
        /// An unsaved window starts not deleted, stamped with the current time, with user and PC
        /// set to zero.
        /// </summary>
        public BScheduleTime(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public enum Errors { none }
        public Errors Error;

        /// <summary>
        /// Shallow copy that shares reference fields with the original.
        /// </summary>
        public BScheduleTime Clone()
        {
            return (BScheduleTime)MemberwiseClone();
        }

        public static BScheduleTime GetByID(Sige3Database db, long ID)
        {
            BScheduleTime item = new BScheduleTime(db);
            if (!item.Select(ID))
                return null;
            return item;
        }

        /// <summary>Same window (hours and minutes) on the same weekdays.</summary>
        public bool Igual(DateTime horaInicio, DateTime horaFim, bool seg, bool ter, bool qua, bool qui, bool sex, bool sab, bool dom)
        {
            // All seven day flags must agree, so a Monday-to-Friday window does not equal a
            // Monday-to-Saturday one with the same hours. Start and end each compare through
            // MioCompare.TimeHM.
            return MioCompare.TimeHM(HoraInicio, horaInicio) == 0 && MioCompare.TimeHM(HoraFim, horaFim) == 0
                && Seg == seg && Ter == ter && Qua == qua && Qui == qui && Sex == sex && Sab == sab && Dom == dom;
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
            return new BScheduleTimeList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
    }
}
