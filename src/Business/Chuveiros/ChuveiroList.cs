using QuabeLor.Business.Produtos;
using QuabeLor.Sige3.Business;


namespace QuabeLor.Business.Chuveiros
{
    /// <summary>
    /// List of showers with lookups by machine number as received in string messages.
    /// </summary>
    public class ChuveiroList : QuabeLor.Data.Sige3.tblChuveiroList<Chuveiro>
    {
        //construtores
        public ChuveiroList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {

        }
        protected override Chuveiro CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new Chuveiro(database);
        }


        //---------------------------------------------- static

        public static ChuveiroList GetAll()
        {
            ChuveiroList list = new ChuveiroList(Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }


        public Chuveiro GetChuveiro(string numeromaquina)
        {
            // a mensagem que chega é em formato string mas no datamodel o campo numero é um long daí ter de converter.
            long numeroMaquina;
            // An unparsable number leaves numeroMaquina at 0, so it then matches a shower numbered
            // 0.
            long.TryParse(numeromaquina, out numeroMaquina);

            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Numero == numeroMaquina)
                {
                    return this[i];
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the first program's time for a known shower, or -1 when the shower is missing or
        /// there are no programs.
        /// </summary>
        public double GetTempo(string numeromaquina, ChuveiroProgramaList programas )
        {
            // a mensagem que chega é em formato string mas no datamodel o campo numero é um long daí ter de converter.
            long numeroMaquina;
            long.TryParse(numeromaquina, out numeroMaquina);

            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Numero == numeroMaquina)
                {
                    if (programas.Count > 0)
                    {
                        return programas[0].Tempo;
                    }
                }
            }
            return -1;
        }
        /// <summary>
        /// Returns the first program's price with VAT at the base price, with no user or class, or
        /// -1 when no match or product.
        /// </summary>
        public decimal GetCusto(string numero, ChuveiroProgramaList programas)
        {
            // a mensagem que chega é em formato string mas no datamodel o campo numero é um long daí ter de converter.
            long numeroMaquina;
            long.TryParse(numero, out numeroMaquina);

            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Numero == numeroMaquina)
                {
                    if (programas.Count > 0 && programas[0] != null && programas[0].Produto != null)
                    {
                        QuabeLor.Business.Produtos.PrecoProduto p = programas[0].Produto.GetPrecoProduto(null, null, 0);
                        return p.TotalComIVa;
                    }
                }
            }

            return -1;
        }
        /// <summary>
        /// Always returns four entries, numbers padded to two digits (7 becomes "07"), with "" for
        /// missing slots. Showers past the fourth are ignored.
        /// </summary>
        public System.Collections.Generic.List<string> GetListaNumeros()
        {
            System.Collections.Generic.List<string> listaIDsControladors = new System.Collections.Generic.List<string>();


            for (int i = 0; i < 4; i++)
            {
                if (this.Count > i && this[i] != null)
                {
                    listaIDsControladors.Add(this[i].Numero.ToString("00"));
                }
                else
                    listaIDsControladors.Add("");
            }
            return listaIDsControladors;
        }
    }

}
