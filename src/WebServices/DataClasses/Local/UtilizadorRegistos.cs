/*
 * Groups the schedule entries of one user, identified by a numeric ID, and derives a single start
 * and end date from them. Entries are added from outside through the Horarios list, which is
 * created on first access. GetDataInicio and GetDataFim each scan that list against a sentinel
 * date and fall back to 1 January 1970 when the sentinel survives.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.WebServices.DataClasses.Local
{
    internal class UtilizadorRegistos
    {
        private long _userID;
        private List<UtilizadorRegisto> _horarios;

        internal UtilizadorRegistos(long UserID)
        {
            _userID = UserID;
        }
        public long UserID{get{return _userID;}}

        /// <summary>
        /// Creates the list on first read, so callers can add entries straight away and never see
        /// null; reading it on a new object, as the two date methods do, leaves an empty list
        /// behind.
        /// </summary>
        internal List<UtilizadorRegisto> Horarios
        {
            get
            {
                if (_horarios != null)
                    return _horarios;
                _horarios = new List<UtilizadorRegisto>();
                return _horarios;
            }
        }


        /// <summary>
        /// Starts from a 1 January 3000 sentinel and swaps in an entry's HoraI whenever
        /// MioCompare.Dates(valor, HoraI) returns -1.
        /// </summary>
        internal DateTime GetDataInicio()
        {
            DateTime valor = new DateTime(3000, 1, 1);
            for (int i = 0; i < Horarios.Count; i++)
            {
                if (MioCompare.Dates(valor, Horarios[i].HoraI) == -1)
                    valor = Horarios[i].HoraI;
            }
            // Still in year 3000 means the list was empty or no entry was taken, and then 1
            // January 1970 is returned instead of the sentinel.
            if (valor.Year == 3000)
                return new DateTime(1970, 1, 1);
            return valor;
        }
        /// <summary>
        /// Uses the opposite pattern from GetDataInicio: the sentinel is 1 January 1970, and an
        /// entry's HoraF replaces it only when MioCompare.Dates(HoraF, valor) returns -1.
        /// </summary>
        internal DateTime GetDataFim()
        {
            DateTime valor = new DateTime(1970, 1, 1);
            for (int i = 0; i < Horarios.Count; i++)
            {
                if (MioCompare.Dates(Horarios[i].HoraF, valor) == -1)
                    valor = Horarios[i].HoraF;
            }
            // An empty list and a result that stays in 1970 give the same value, so callers cannot
            // tell the two apart.
            if (valor.Year == 1970)
                return new DateTime(1970, 1, 1);
            return valor;
        }
    }
}
