/*
 * Represents a shift stored in tblProdTurno, with validation, a lazily loaded list of its users
 * and helpers that test whether a time falls inside the shift. CanUpdate and CanDelete reset and
 * then set the shared Error field, which NoError and ErrorMsg read. The static lookups go through
 * the app-wide database, and ProdTurnoList builds the ProdTurno items they read.
 */
using System;
using System.Linq;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Refeicoes;

namespace QuabeLor.Business.Produtos.Refeicoes
{
    public class ProdTurno : tblProdTurno, ItblRefeicaoTurno
    {
        /// <summary>
        /// Filled on the first access to Utilizadores and never reloaded, so users added later are
        /// not seen by this instance.
        /// </summary>
        private UtilizadorList _utilizadores;
        public Errors Error;
        /// <summary>
        /// HoraInicioMaiorHoraFim has no explicit value, so it takes 3.
        /// </summary>
        public enum Errors
        {
            none = 0,
            NomeNull = 1,
            UsersNotNull = 2,
            HoraInicioMaiorHoraFim
        }

        /// <summary>
        /// Nome starts empty, so CanUpdate reports NomeNull until a name is set. Inicio and Fim
        /// both start at the current time.
        /// </summary>
        public ProdTurno(Sige3Database db)
            : base(db)
        {
            this.deleted = QuabeLor.Data.Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
            this.Nome = "";
            this.Inicio = MioTime.Now;
            this.Fim = MioTime.Now;
        }

        #region Propriedades.
        /// <summary>
        /// ID
        /// </summary>
        public long ID
        {
            get { return this.ProdTurnoID; }
            set { this.ProdTurnoID = value; }
        }

        public MioTime HoraInicio
        {
            get
            {
                return new MioTime(this.Inicio);
            }
        }

        public string InicioAsStr
        {
            get
            {
                return this.GetHoraStr(Inicio);
            }
        }



        public MioTime HoraFim
        {
            get
            {
                return new MioTime(this.Fim);
            }
        }
        public string FimAsStr
        {
            get
            {
                return this.GetHoraStr(Fim);
            }
        }
        /// <summary>
        /// Formats the hour and minute as two-digit fields, so 7:05 becomes "07:05". Seconds and
        /// the date are dropped.
        /// </summary>
        private string GetHoraStr(DateTime time)
        {
            int hora = time.Hour;
            int minutos = time.Minute;

            string aux1 = hora.ToString("00");
            string aux2 = minutos.ToString("00");
            return (aux1 + ":" + aux2);

        }

        public UtilizadorList Utilizadores
        {
            get
            {
                return GetUtilizadores();
            }
        }

        private UtilizadorList GetUtilizadores()
        {
            if (this._utilizadores != null)
                return this._utilizadores;
            this._utilizadores = new UtilizadorList(Database);
            this._utilizadores.SelectByTurno(this);
            return this._utilizadores;
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Makes a shallow copy, so the clone shares the cached user list with the original.
        /// </summary>
        public ProdTurno Clone()
        {
            return (ProdTurno)this.MemberwiseClone();
        }

        public bool Equals(ProdTurno turno)
        {
            if (turno == null)
                return false;
            return (turno.ProdTurnoID == this.ProdTurnoID);
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(this.Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Refeicoes.ProdTurno.Errors.NomeNull:
                    return Strings.MioResources.O_nome_nao_pode_ser_vazio;
                case Errors.UsersNotNull:
                    return Strings.MioResources.TemUtilizadoresAberto;
                case Errors.HoraInicioMaiorHoraFim:
                    return Strings.MioResources.Hora_fim_superior_hora_inicio;
                default:
                    return "";
            }
        }

        public override bool NoError
        {
            get { return this.Error == Errors.none; }
        }

        /// <summary>
        /// Nome.Length throws if Nome is null; the constructor sets it to an empty string. Only the
        /// first failing check is recorded.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if (NoError && this.Nome.Length == 0)
                Error = Errors.NomeNull;
            if (NoError && MioCompare.TimeHM(Fim, Inicio) > 0)
                Error = Errors.HoraInicioMaiorHoraFim;
            return NoError;
        }

        /// <summary>
        /// Loads the user list if it is not yet cached. Any user at all blocks deletion.
        /// </summary>
        public override bool CanDelete()
        {
            Error = Errors.none;
            if (NoError && this.Utilizadores.Count > 0)
                Error = Errors.UsersNotNull;
            return NoError;
        }

        #endregion


        public static ProdTurnoList SelectAll(Sige3Database dB)
        {
            ProdTurnoList list = new ProdTurnoList(Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }

        internal static ProdTurno GetByID(long id)
        {
            ProdTurno ret = new ProdTurno(Sige3AppBase.Database);
            if (!ret.Select(id))
                return null;
            return ret;
        }

        /// <summary>
        /// Loads every shift and returns the first, in list order, where TimeHM(dt, Inicio) and
        /// TimeHM(Fim, dt) are both &gt;= 0. Returns null when none matches.
        /// </summary>
        internal static ProdTurno GetByDate(DateTime dt)
        {
            ProdTurnoList list = new ProdTurnoList(Sige3AppBase.Database);
            list.SelectAll();
            for (int i = 0; i < list.Count; i++)
            {
                if (MioCompare.TimeHM(dt, list[i].Inicio) >= 0
                    && MioCompare.TimeHM(list[i].Fim, dt) >= 0)
                    return list[i];
            }
            return null;
        }

        #region IDBEntityListBase Members

        public override IDBEntityListBase GetListInstance()
        {
            return new ProdTurnoList(Database);
        }

        #endregion

        public override string DisplayName
        {
            get { return this.Nome; }
        }

        public bool IsIn()
        {
            return IsIn(Sige3AppBase.Now);
        }

        /// <summary>
        /// Converts data to a MioTime and compares the Date values. Both ends are strict, so a time
        /// equal to the start or end is outside.
        /// </summary>
        public bool IsIn(DateTime data)
        {
            DateTime time = new MioTime(data).Date;
            return ((HoraInicio.Date - time).TotalMinutes < 0) && ((HoraFim.Date - time).TotalMinutes > 0);
        }

        /// <summary>
        /// Works like IsIn, but the start is moved later by delay minutes. For example, with a
        /// start of 08:00 and a delay of 15, the time must be after 08:15.
        /// </summary>
        internal bool IsInAddMinutes(DateTime dt, int delay)
        {
            DateTime time = new MioTime(dt).Date;
            return ((HoraInicio.Date.AddMinutes(delay) - time).TotalMinutes < 0) && ((HoraFim.Date - time).TotalMinutes > 0);
        }
    }
}
