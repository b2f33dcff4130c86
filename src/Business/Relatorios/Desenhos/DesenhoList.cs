using System;
using QuabeLor.Business.Relatorios.Enums;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Relatorios.Desenhos
{
    /// <summary>
    /// The drawings of reports.
    /// </summary>
    public class DesenhoList : QuabeLor.Data.Sige3.rptDesenhoList<Desenho>, IDesenhoList
    {
        public DesenhoList(Sige3Database db)
            : base(db)
        {
        }

        protected override Desenho CreateItem(Sige3Database database)
        {
            return new Desenho(database);
        }

        /// <summary>
        /// Index of the first drawing of that type pointing at refID; -1 when there is none.
        /// </summary>
        public int IndexOfIDTipo(long refID, DesenhoTipos tipo)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].refID == refID && this[i].Tipo == (int)tipo)
                    return i;
            return -1;
        }
    }
}
