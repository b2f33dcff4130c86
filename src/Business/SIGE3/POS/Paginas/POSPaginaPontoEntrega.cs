/*
 * Wraps a corPOSPaginaPontoEntrega record that points to a PontoEntrega through its
 * refPontoEntrega key. The PontoEntrega is loaded lazily from the same Database and cached in a
 * private field. Setting refPontoEntrega, either directly or through the pontoEntrega property,
 * drops that cache, so the next read selects the object again. CanUpdate and CanDelete reset Error
 * to Errors.none and so always succeed, and ErrorMsg yields an empty string for every Errors
 * value.
 */
using QuabeLor.Business.SIGE3.POS;

//Não alterar namespace
namespace QuabeLor.Business.SIGE3.POS.Paginas
{
    public class POSPaginaPontoEntrega
      : QuabeLor.Data.Sige3.corPOSPaginaPontoEntrega
    {
        //Definir enum com os possiveis erros, para cada classe
        public enum Errors
        {
            none = 0
        }

        /// <summary>
        /// Last validation result, reset by CanUpdate and CanDelete and read by NoError and
        /// ErrorMsg.
        /// </summary>
        Errors Error;

        /// <summary>
        /// Cache for pontoEntrega. Null means either nothing has been loaded yet or the last Select
        /// failed, so a failed lookup is tried again on every read.
        /// </summary>
        private QuabeLor.Business.Config.PontoEntrega _pontoEntrega;

        public POSPaginaPontoEntrega(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            _pontoEntrega = null;
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default: return "";
            }
        }

        public override bool CanUpdate()
        {
            Error = Errors.none;
            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new POSPaginaPontoEntregaList(this.Database);
        }

        //PROPRIEDADES DISPLAY
        public override string DisplayName
        {
            get { return ""; }
        }

        public QuabeLor.Business.Config.PontoEntrega pontoEntrega
        {
            get { return GetPontoEntrega(); }
            set { SetPontoEntrega(value); }
        }

        private QuabeLor.Business.Config.PontoEntrega GetPontoEntrega()
        {
            if (_pontoEntrega != null) return _pontoEntrega;
            _pontoEntrega = new QuabeLor.Business.Config.PontoEntrega(this.Database);
            // When Select finds nothing for refPontoEntrega, the cache goes back to null and null
            // is returned, so callers such as GetPontoEntregaDescricao must check for it.
            if (!_pontoEntrega.Select(refPontoEntrega)) _pontoEntrega = null;
            return _pontoEntrega;
        }

        private void SetPontoEntrega(QuabeLor.Business.Config.PontoEntrega value)
        {
            // A null value stores 0 as the key. Both branches go through the refPontoEntrega
            // setter, which clears the cache.
            if (value == null) refPontoEntrega = 0; else refPontoEntrega = value.ID;
        }

        public override long refPontoEntrega
        {
            get { return base.refPontoEntrega; }
            // Clearing _pontoEntrega here keeps the cached object matching the current key.
            set { base.refPontoEntrega = value; _pontoEntrega = null; }
        }

        public string PontoEntregaDescricao
        {
            get { return GetPontoEntregaDescricao(); }
        }

        private string GetPontoEntregaDescricao()
        {
            // pontoEntrega is read twice, but once the first read succeeds the second read returns
            // the cached object without another Select.
            if (pontoEntrega == null) return "";
            return pontoEntrega.Descricao;
        }
    }
}
