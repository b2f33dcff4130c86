using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Utilizadores.Avencas.Periodicidade
{
    /// <summary>
    /// How often a recurring fee is billed: a named set of blocks (AvencaPeriodicidadeBloco),
    /// each with the months it covers and the dates it is billed on.
    /// </summary>
    public class AvencaPeriodicidade : tblAvencaPeriodicidade
    {
        private AvencaPeriodicidadeBlocoList _blocos;

        public AvencaPeriodicidade(Sige3Database db) : base(db) { }

        /// <summary>
        /// Returns null when the ID is not found.
        /// </summary>
        public static AvencaPeriodicidade GetByID(long id)
        {
            var p = new AvencaPeriodicidade(Sige3AppBase.Database);
            if (!p.Select(id)) return null;
            return p;
        }

        public AvencaPeriodicidadeBlocoList Blocos
        {
            get
            {
                if (_blocos == null) _blocos = AvencaPeriodicidadeBlocoList.GetByPeriodicidade(this);
                return _blocos;
            }
        }

        /// <summary>
        /// The block billed on that date, or null.
        /// </summary>
        public AvencaPeriodicidadeBloco GetToFacturar(DateTime data)
        {
            return Blocos.GetToFacturar(data);
        }

        /// <summary>
        /// Deleting a periodicity deletes its blocks.
        /// </summary>
        public override bool Delete()
        {
            Blocos.DeleteAll();
            return base.Delete();
        }

        protected override void ClearPointers()
        {
            _blocos = null;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new AvencaPeriodicidadeList(Database);
        }

        public override string DisplayName => Nome;
    }
}
