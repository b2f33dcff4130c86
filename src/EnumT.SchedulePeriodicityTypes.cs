/*
 * Names a SchedulePeriodicityTypes value with the Minutos or Dias resource and returns an empty
 * string for any other value.
 */
using QuabeLor.Business.Schedule.Enums;
using QuabeLor.Strings;


namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(SchedulePeriodicityTypes t)
        {
            switch (t)
            {
                case SchedulePeriodicityTypes.Minutos:
                    return MioResources.Minutos;
                case SchedulePeriodicityTypes.Dias:
                    return MioResources.Dias;
            }

            return "";
        }
    }
}
