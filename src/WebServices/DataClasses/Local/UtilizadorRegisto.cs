/*
 * Holds one schedule entry: a start and end DateTime plus one flag per weekday (Seg to Dom), all
 * set once by the constructor and exposed through read-only properties.
 */
using System;

namespace QuabeLor.WebServices.DataClasses.Local
{
    internal class UtilizadorRegisto
    {
        private DateTime _HoraI;
        private DateTime _HoraF;
        private bool _seg;
        private bool _ter;
        private bool _qua;
        private bool _qui;
        private bool _sex;
        private bool _sab;
        private bool _dom;

        /// <summary>
        /// Arguments map to fields in order, so callers must pass the weekday flags in the same
        /// Seg-to-Dom order; nothing checks that horaI comes before horaf.
        /// </summary>
        public UtilizadorRegisto(
            DateTime horaI,
            DateTime horaf,
            bool seg,
            bool ter,
            bool qua,
            bool qui,
            bool sex,
            bool sab,
            bool dom)
        {
            _HoraI = horaI;
            _HoraF = horaf;
            _seg = seg;
            _ter = ter;
            _qua = qua;
            _qui = qui;
            _sex = sex;
            _sab = sab;
            _dom = dom;
        }
        public DateTime HoraI { get { return _HoraI; } }
        public DateTime HoraF { get { return _HoraF; } }
        public bool Seg { get { return _seg; } }
        public bool Ter { get { return _ter; } }
        public bool Qua { get { return _qua; } }
        public bool Qui { get { return _qui; } }
        public bool Sex { get { return _sex; } }
        public bool Sab { get { return _sab; } }
        public bool Dom { get { return _dom; } }
    }
}
