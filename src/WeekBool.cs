using System;

namespace QuabeLor
{
    /// <summary>
    /// Which days of the week are on (Seg … Dom), as the agenda and fee rows keep them.
    /// </summary>
    public class WeekBool
    {
        private readonly bool[] _dias = new bool[7];

        public WeekBool(bool seg, bool ter, bool qua, bool qui, bool sex, bool sab, bool dom)
        {
            _dias[(int)DayOfWeek.Monday] = seg;
            _dias[(int)DayOfWeek.Tuesday] = ter;
            _dias[(int)DayOfWeek.Wednesday] = qua;
            _dias[(int)DayOfWeek.Thursday] = qui;
            _dias[(int)DayOfWeek.Friday] = sex;
            _dias[(int)DayOfWeek.Saturday] = sab;
            _dias[(int)DayOfWeek.Sunday] = dom;
        }

        public bool this[DayOfWeek dia]
        {
            get { return _dias[(int)dia]; }
        }

        public bool IsOn(DateTime data)
        {
            return _dias[(int)data.DayOfWeek];
        }
    }
}
