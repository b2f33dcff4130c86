/*
 * A user schedule row whose start and end times are stored as text. `Inicio` and `Fim` parse them
 * into `DateTime` values, falling back to midnight on 1 January 1900 when the text does not parse.
 */
using System;
using QuabeLor.Types;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Biometria;
using QuabeLor.Types.Enums2;

namespace QuabeLor.Business.Horarios
{
    public class HorariosUtilizador : tblHorariosUtilizador
    {
        /// <summary>
        /// Always binds to the application-wide database rather than one passed in.
        /// </summary>
        public HorariosUtilizador() : base(Sige3.Business.Sige3AppBase.Database)
        {
        }

        public System.DateTime Inicio
        {
            get
            {
                System.DateTime time;
                // The fallback keeps callers free of parse errors, but an unparsable time sorts
                // and compares as a very early date.
                if (DateTime.TryParse(horai,out time)) return time;
                else return new DateTime(1900,1,1,0,0,0);
            }
        }

        public System.DateTime Fim
        {
            get
            {
                System.DateTime time;
                if (DateTime.TryParse(hora, out time)) return time;
                else return new DateTime(1900, 1, 1, 0, 0, 0);
            }
        }

    }
}
