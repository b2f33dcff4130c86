/*
 * Extends the data-layer registration record with a lazily loaded list of linked users, validation
 * checks, and a processed flag. SetProcessado marks a record as done and saves it.
 * AddRegistoNormal builds and inserts a record for a terminal, then uses the id returned by Insert
 * to add one link row per user. No links are written if that insert yields 0.
 */
using System;
using System.Xml.Serialization;
using System.Data;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;

using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Biometria
{
    public class BRegistoWS : QuabeLor.Data.Sige3.BioRegistoWS
    {
        /// <summary>
        /// New instances start not deleted, with UPD set to the current time and USR and PC zeroed.
        /// </summary>
        public BRegistoWS(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        /// <summary>
        /// Loaded once, by the record's ID at first access, on Sige3AppBase.Database rather than
        /// this instance's Database. A later change to ID does not reload it.
        /// </summary>
        private BRegistoWSUtilizadoresList _Utilizadores;
        public BRegistoWSUtilizadoresList Utilizadores
        {
            get
            {
                if (_Utilizadores != null) return _Utilizadores;
                _Utilizadores = new BRegistoWSUtilizadoresList(Sige3AppBase.Database);
                _Utilizadores.SelectRowByRegisto(ID);
                return _Utilizadores;
            }
        }
        public Errors Error;

        /// <summary>
        /// MemberwiseClone copies shallowly, so the clone shares an already loaded Utilizadores
        /// list.
        /// </summary>
        public BRegistoWS Clone()
        {
            return (BRegistoWS)MemberwiseClone();
        }

        /// <summary>
        /// Equality depends on ID alone.
        /// </summary>
        public bool Equals(BRegistoWS item)
        {
            if (item == null) return false;
            return item.ID == ID;
        }

        private void ClearPointers()
        {
        }

        public bool Select(long ID)
        {
            ClearPointers();
            return base.Select(ID);
        }


        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        /// <summary>
        /// The switch has no cases, so every error value yields an empty string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
            }
            return "";
        }

        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }

        /// <summary>
        /// Returns true every time, since Error is set to none just before NoError reads it.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            return NoError;
        }

        /// <summary>
        /// Returns true every time, for the same reason as CanUpdate.
        /// </summary>
        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        /// <summary>
        /// The Select result is dropped, so a missing row still returns an instance.
        /// </summary>
        public static BRegistoWS GetByID(Sige3Database db, long ID)
        {
            BRegistoWS bj = new BRegistoWS(db);
            bj.Select(ID);
            return bj;
        }
        public override IDBEntityListBase GetListInstance()
        {
            return new BRegistoWSList(Database);
        }

        public override string DisplayName
        {
            get
            {
                return "";
            }
        }
        public enum Errors
        {
            none = 0
        }

        /// <summary>
        /// Marks the record processed, stamps DataProcessamento with Sige3AppBase.Now, and saves
        /// the change right away with Update.
        /// </summary>
        public void SetProcessado()
        {
            Processado = true;
            DataProcessamento = Sige3.Business.Sige3AppBase.Now;
            Update();
        }

        /// <summary>
        /// Returns without writing anything when the user list is empty or the terminal is null.
        /// </summary>
        internal static void AddRegistoNormal(BTerminal bTerminal, DateTime datai, DateTime dataf, DateTime DI, DateTime DF, bool dom, bool seg, bool ter, bool qua, bool qui, bool sex, bool sab, bool feriado, UtilizadorList ul)
        {
            if (ul.Count == 0 || bTerminal == null) return;
            BRegistoWS rws = new BRegistoWS(Sige3.Business.Sige3AppBase.Database);
            // Takes the day from DI and the hour and minute from datai, with the seconds fixed at
            // 59. For example, DI on some day with datai at 08:30 gives that day at 08:30:59.
            // DataFim is built the same way from DF and dataf.
            rws.DataInicio = new DateTime(DI.Year, DI.Month, DI.Day, datai.Hour, datai.Minute, 59);
            rws.DataFim = new DateTime(DF.Year, DF.Month, DF.Day, dataf.Hour, dataf.Minute, 59);
            rws.Dom = dom;
            rws.Seg = seg;
            rws.Ter = ter;
            rws.Qua = qua;
            rws.Qui = qui;
            rws.Sex = sex;
            rws.Sab = sab;
            rws.Feriado = feriado;
            rws.refBioTerminal = bTerminal.TerminalID;
            rws.Tipo = 0;
            // Data uses DateTime.Now, while SetProcessado uses Sige3AppBase.Now.
            rws.Data = DateTime.Now;
            rws.Processado = false;
            long rwsID = rws.Insert();
            // A zero id from Insert stops the method before any user links are created.
            if (rwsID == 0) return;
            BRegistoWSUtilizadores rwsUt;
            // One link row per user, each pointing at rwsID; the result of each link Insert is not
            // checked.
            for (int x = 0; x < ul.Count; x++)
            {
                rwsUt = new BRegistoWSUtilizadores(Sige3.Business.Sige3AppBase.Database);
                rwsUt.refBioRegisto = rwsID;
                rwsUt.refUtilizador = ul[x].ID;
                rwsUt.Insert();
            }
        }
    }
}
