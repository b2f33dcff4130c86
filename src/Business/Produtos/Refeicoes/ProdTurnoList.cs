/*
 * A typed list of ProdTurno rows with lookups by ID and by time of day. CreateItem lets the base
 * list build ProdTurno objects. IndexOf and Contains compare ProdTurnoID, and IndexOfHora matches
 * hours and minutes against each shift's range.
 */
using System;
using System.Linq;
using QuabeLor.Data.Sige3;
using System.Collections.Generic;
using QuabeLor.Types;

namespace QuabeLor.Business.Produtos.Refeicoes
{
    public class ProdTurnoList : tblProdTurnoList<ProdTurno>
    {
        public ProdTurnoList(Sige3Database db)
            : base(db)
        {
        }

        protected override ProdTurno CreateItem(Sige3Database database)
        {
            return new ProdTurno(database);
        }

        /// <summary>
        /// Returns a new List&lt;object&gt; on every read.
        /// </summary>
        public List<object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }

        private List<object> GetAsGeneric()
        {
            List<object> liz = new List<object>();
            for (int i = 0; i < this.Count; i++)
                liz.Add(this[i]);
            return liz;
        }

        public ProdTurnoList Clone()
        {
            return (ProdTurnoList)this.MemberwiseClone();
        }

        public bool Contains(ProdTurno turno)
        {
            return this.IndexOf(turno)>-1;
        }

        /// <summary>
        /// Empties the list before the query so earlier items are dropped.
        /// </summary>
        public void SelectByHora(DateTime hora)
        {
            this.Clear();
            base.SelectRowByHora(hora);
        }
        public int IndexOf(ProdTurno turno)
        {
            if (turno == null)
                return -1;
            return IndexOfID(turno.ProdTurnoID);
        }
        public int IndexOfID(long ID)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].ProdTurnoID == ID)
                    return i;
            return -1;
        }

        /// <summary>
        /// Returns the first shift whose Inicio and Fim bound hora at minute granularity, with both
        /// ends inclusive. With Inicio 08:00 and Fim 12:30, 12:30 matches but 12:31 fails because
        /// 31 &gt; 30. A range whose Fim is earlier in the day than Inicio, such as 22:00 to 06:00,
        /// matches no hour.
        /// </summary>
        public int IndexOfHora(DateTime hora)
        {
            int k = 0;
            while (k < this.Count)
            {
                if ((hora.Hour > this[k].Inicio.Hour || (hora.Hour == this[k].Inicio.Hour && hora.Minute >= this[k].Inicio.Minute)) &&
                    (hora.Hour < this[k].Fim.Hour || (hora.Hour == this[k].Fim.Hour && hora.Minute <= this[k].Fim.Minute)))
                {
                    return k;
                }
                k++;
            }
            return -1;

        }
    }
}
