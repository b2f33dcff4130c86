using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types.Enums;

namespace QuabeLor.Business.Produtos.Parques
{
    /// <summary>
    /// A pay-on-exit parking price: Preco for every Tempo units (Tipo: minutes, hours, days, months
    /// or years) of stay, for the stays of the access rule refRegra (any rule when 0).
    /// </summary>
    public class ProdutoParquePos : tblProdutoParquePos
    {
        public ProdutoParquePos(Sige3Database db)
            : base(db)
        {
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new ProdutoParquePosList(Database);
        }

        public new ParquePagoTipos Tipo
        {
            get { return (ParquePagoTipos)base.Tipo; }
            set { base.Tipo = (int)value; }
        }

        /// <summary>
        /// Minutes in one priced period (Tempo units of Tipo; a month counts 30 days).
        /// </summary>
        public long MinutosPorPeriodo
        {
            get
            {
                long unidade;
                switch (Tipo)
                {
                    case ParquePagoTipos.Horas: unidade = 60; break;
                    case ParquePagoTipos.Dias: unidade = 1440; break;
                    case ParquePagoTipos.Meses: unidade = 43200; break;
                    case ParquePagoTipos.Anos: unidade = 525600; break;
                    default: unidade = 1; break;
                }
                return unidade * (Tempo <= 0 ? 1 : Tempo);
            }
        }
    }
}
