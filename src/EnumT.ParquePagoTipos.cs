/*
 * Labels a ParquePagoTipos unit, Minutos through Anos, with the MioResources string of the same
 * name.
 */
using QuabeLor.Strings;
using QuabeLor.Types.Enums;

namespace QuabeLor
{
    public static partial class EnumT
    {
        /// <summary>
        /// This overload shares the Minutos and Dias resources with the SchedulePeriodicityTypes
        /// overload.
        /// </summary>
        public static string ToString(ParquePagoTipos t)
        {
            switch (t)
            {
                 case ParquePagoTipos.Minutos:
                    return MioResources.Minutos;
                case ParquePagoTipos.Horas:
                    return MioResources.Horas;
                case ParquePagoTipos.Dias:
                    return MioResources.Dias;
                case ParquePagoTipos.Meses:
                    return MioResources.Meses;
                case ParquePagoTipos.Anos:
                    return MioResources.Anos;
            }
            // Values outside the five units give the Seleccionar placeholder.
            return MioResources.Seleccionar;
        }
    }
}
