/*
 * Typed list of the FechoCaixaNumerario lines of one FechoCaixa, with lookup by ID, a value total
 * and a bulk insert. InsertFecho attaches each line to a FechoCaixa id and inserts it, so the
 * FechoCaixa must already have that id. GetValor and GetTotal compute the same sum of Quantidade
 * times Moeda.
 */
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Documentos.FechosCaixa
{
    public class FechoCaixaNumerarioList : tblFechoCaixaNumerarioList<FechoCaixaNumerario>
    {
        public FechoCaixaNumerarioList(Sige3Database db)
            : base(db)
        {
        }

        protected override FechoCaixaNumerario CreateItem(Sige3Database database)
        {
            return new FechoCaixaNumerario(database);
        }

        public FechoCaixaNumerarioList Clone()
        {
            // A new list of its own; the items and the database handle are shared with this list.
            FechoCaixaNumerarioList clone = new FechoCaixaNumerarioList(this.Database);
            clone.AddRange(this);
            return clone;
        }

        public bool Contains(FechoCaixaNumerario item)
        {
            return IndexOf(item) != -1;
        }

        public int IndexOfID(long ID)
        {
            int ret = -1;
            // Returns the index of the first line with that ID, or -1.
            for (int a = 0; a < Count && ret == -1; a++)
                if (this[a].ID == ID)
                    ret = a;
            return ret;
        }

        public int IndexOf(FechoCaixaNumerario item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        public List<object> AsGeneric
        {
            get
            {
                List<object> resultado = new List<object>();

                for (int a = 0; a < Count; a++)
                    resultado.Add(this[a]);

                return resultado;
            }
        }

        
        internal void InsertFecho(long id)
        {
            for (int a = 0; a < Count; a++)
            {
                // The reference is set before Insert so that the stored row points at the
                // FechoCaixa. Each line is inserted separately, in list order.
                this[a].refFechoCaixa = id;
                this[a].Insert();
            }
        }

        public decimal GetValor()
        {
            decimal resultado = 0;
            for (int a = 0; a < Count; a++)
            {
                // Example: 3 lines of Moeda 0.50 and 2 of Moeda 20 give 1.50 + 40 = 41.50.
                resultado += this[a].Quantidade * this[a].Moeda;
            }
            return resultado;
        }

        public string GetValorAsStr()
        {
            decimal valor = GetValor();
            return MioConv.ToStr(valor);
        }

        public static FechoCaixaNumerarioList GetByFechoCaixa(FechoCaixa fechoCaixa)
        {
            FechoCaixaNumerarioList resultado = new FechoCaixaNumerarioList(Sige3AppBase.Database);
            // fechoCaixa must be non-null, because its ID is read.
            resultado.SelectByFecho(fechoCaixa.ID);
            return resultado;
        }


        public decimal GetTotal()
        {
            decimal total = 0;
            // Gives the same result as GetValor.
            this.ForEach(p => 
            { 
                total += p.Quantidade * p.Moeda; 
            });
            return total;
        }
    }

}
