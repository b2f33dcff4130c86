/*
 * Wraps one schedule row that belongs to a user group, with weekday flags, hours of work per day,
 * the group itself and its access list. The group and the access list are each loaded once and
 * then cached. No validation rule exists: CanUpdate and CanDelete always succeed and ErrorMsg
 * always gives an empty string. The static lookups read through Sige3AppBase.Database and return
 * either the first matching row, null, or a whole list. DiaValido tells whether the schedule
 * applies on a date by checking the flag for that date's weekday.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums2;
using QuabeLor.Types;
using QuabeLor.Business;
using QuabeLor.Applications;
using QuabeLor.Business.Utilizadores.Grupos;
using QuabeLor.Business.Utilizadores;
using System.Xml.Serialization;

namespace QuabeLor.Business.TempoIO
{
    // ****************************************************************************************
    // objecto na BD: NewSige3.dbo.HorarioUtilizadoresGrupo
    // ****************************************************************************************
    public partial class HorarioUtilizadoresGrupo : tblHorarioUtilizadoresGrupo
    {
        /// <summary>
        /// Cache for UtilizadorGrupoAcessos; null means the list has not been loaded yet.
        /// </summary>
        private UtilizadorGrupoAcessosList _UtilizadorGrupoAcessos;

        public HorarioUtilizadoresGrupo(Sige3Database db)
            : base(db)
        {
            // Defaults for every new instance; a caller or a later Select replaces them.
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        #region Error
        /// <summary>
        /// Only none exists, so NoError is always true once CanUpdate or CanDelete has run.
        /// </summary>
        public enum Errors
        {
            none
        }

        /// <summary>
        /// descricao do error
        /// </summary>
        public Errors Error;

        // ******************************** switch de Error *********************************
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        /// <summary>
        /// Verifica se massage de erro corresponde à transição activa
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                // Every value gives an empty string, since no error has a message.
                default:
                    return "";
            }
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }
        // ******************************** Update *********************************
        public override bool CanUpdate()
        {
            // No update rules exist; the reset only keeps Error consistent with the other
            // entities.
            Error = Errors.none; 
            return NoError;
        }
        // ******************************** delete *********************************
        public override bool CanDelete()
        {
            Error = Errors.none; // reset da variavel de erro

            return NoError; // se nao tem erro responde verdadeiro
        } // public override bool CanDelete()
        #endregion

        public static HorarioUtilizadoresGrupo GetByID(long ID)
        {
            HorarioUtilizadoresGrupo i = new HorarioUtilizadoresGrupo(Sige3AppBase.Database);
            // Returns null when no row has that ID.
            if (i.Select(ID))
                return i;
            return null;
        }

        /// <summary>
        /// Procura e devolve o HorarioUtilizadoresGrupo com o refUtilizadorGrupo pedido
        /// </summary>
        /// <param name="refUtilizadorGrupo"></param>
        /// <returns></returns>
        public static HorarioUtilizadoresGrupo GetByrefUtilizadorGrupo(long refUtilizadorGrupo)
        {
            HorarioUtilizadoresGrupoList li = new HorarioUtilizadoresGrupoList(Sige3AppBase.Database);
            li.SelectByrefUtilizadorGrupo(refUtilizadorGrupo);
            // A group can have several schedules; only the first in the list's order is returned,
            // or null when there is none.
            if (li.Count == 0)
                return null;
            return li[0];
        }

        /// <summary>
        /// Procura e devolve a lista de HorarioUtilizadoresGrupo do utilizador pedido
        /// </summary>
        /// <param name="refUtilizador"></param>
        /// <returns></returns>
        public static HorarioUtilizadoresGrupoList GetByUtilizador(long refUtilizador)
        {
            // Returns the loaded list even when it is empty, never null.
            HorarioUtilizadoresGrupoList li = new HorarioUtilizadoresGrupoList(Sige3AppBase.Database);
            li.SelectByUtilizador(refUtilizador);
            return li;
        }

        public override IDBEntityListBase    GetListInstance()
        {
            return new HorarioUtilizadoresGrupoList(Database);
        }
        // ******************************** display name *********************************
        public override string DisplayName
        {
            get
            {
                return "";
            }
        }
        public override double NumHoraTrabalhoDia
        {
            // Only forwards to the base property, so reading and writing behave exactly as in the
            // base class.
            get => base.NumHoraTrabalhoDia;
            set => base.NumHoraTrabalhoDia = value;
        }

        public UtilizadorGrupoAcessosList UtilizadorGrupoAcessos
        {
            get
            {
                // Loaded by this row's ID on first read. The setter lets a caller replace the
                // cached list, and setting it to null makes the next read query again.
                if (_UtilizadorGrupoAcessos != null)
                    return _UtilizadorGrupoAcessos;
                _UtilizadorGrupoAcessos = UtilizadorGrupoAcessosList.GetByrefHorarioUtilizadoresGrupo(ID);
                return _UtilizadorGrupoAcessos;
            }
            set
            {
                _UtilizadorGrupoAcessos = value;
            }
        }

        public UtilizadorGrupo UtilizadorGrupo
        {
            get
            {
                // Loaded on first read from refUtilizadorGrupo. A null result is not cached, so a
                // missing group is queried again on each read. There is no setter, and changing
                // refUtilizadorGrupo does not clear a loaded group.
                if (_UtilizadorGrupo != null)
                    return _UtilizadorGrupo;
                _UtilizadorGrupo = UtilizadorGrupo.GetByID(Sige3AppBase.Database, refUtilizadorGrupo);
                return _UtilizadorGrupo;
            }
        }

        public bool DiaValido(DateTime di)
        {
            // Only the weekday of the date counts, not its time. For example, any date that falls
            // on a Wednesday returns Qua. All seven days have a case, so default is reached only
            // for a value outside DayOfWeek.
            switch (di.DayOfWeek)
            {
                case DayOfWeek.Friday: 
                    return Sex;
                case DayOfWeek.Monday: 
                    return Seg;
                case DayOfWeek.Saturday: 
                    return Sab;
                case DayOfWeek.Sunday: 
                    return Dom;
                case DayOfWeek.Thursday: 
                    return Qui;
                case DayOfWeek.Tuesday: 
                    return Ter;
                case DayOfWeek.Wednesday: 
                    return Qua;
                default:
                    return false;
            }
        }
    } // public class HorarioUtilizadoresGrupo
} // namespace QuabeLor.Business.TempoIO
