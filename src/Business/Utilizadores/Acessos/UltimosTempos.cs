/*
 * Last-lesson blocks for one user and day. Records from UltimoTempoList are sorted, overlaps are
 * merged, and gaps shorter than the supplied interval are merged before Horario compares the
 * blocks with the timetable.
 */
using System;
using QuabeLor.Business.Acessos.UltimosTempos;
using QuabeLor.Business.Utilizadores.Acessos;

namespace QuabeLor.Business.Utilizadores.Acessos
{
    class UltimosTempos : HorarioListBase
    {
        public UltimosTempos(Utilizador ut, DateTime data,int intervaloMax)
        {
            // Set before Init so DeleteIntervalos uses the caller's value instead of the parameter
            // default.
            IntervaloMax = intervaloMax;
            Init(ut, data);
        }

        private void Init(Utilizador ut, DateTime data)
        {
            UltimoTempoList tempList = UltimoTempoList.GetByUtilizadorData(ut, data);
            InsertSorted(tempList);
            DeleteSobreposicoes();
            DeleteIntervalos();
        }
    }
}
