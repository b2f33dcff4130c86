/*
 * Mutable time block with a start, an end, a kind and the ID of the schedule record it came from;
 * the merging code in HorarioListBase rewrites Fim in place.
 */
using System;

namespace QuabeLor.Business.Utilizadores.Acessos
{
    public class HorarioRow
    {
        DateTime inicio, fim;
        Tipos tipo;
        /// <summary>
        /// Source schedule record ID for Aula rows; the Furo, Almoco and FimDia rows built in
        /// HorarioListBase and Horario carry 0.
        /// </summary>
        long horarioid;

        public HorarioRow(DateTime inicio, DateTime fim, Tipos tipo, long horarioid)
        {
            this.inicio = inicio;
            this.fim = fim;
            this.tipo = tipo;
            this.horarioid = horarioid;
        }

        public DateTime Inicio
        {
            get { return inicio; }
            set { inicio = value; }
        }

        public DateTime Fim
        {
            get { return fim; }
            set { fim = value; }
        }

        public Tipos Tipo
        {
            get { return tipo; }
            set { tipo = value; }
        }

        public long Horarioid
        {
            get { return horarioid; }
            set { horarioid = value; }
        }

        /// <summary>
        /// Aula is a scheduled block, Furo a free gap or last-lesson record, Almoco a lunch gap,
        /// and FimDia runs from the last block to the end of the day.
        /// </summary>
        public enum Tipos { Aula, Furo, Almoco, FimDia};
    }
}
