/*
 * Adds validation and display behaviour to the tblEntradaProdutoTipoDocumento record. CanUpdate
 * rejects a null or empty Nome and records the reason in a private error field, which NoError and
 * ErrorMsg then read back. CanDelete always clears that field and allows deletion. GetByID loads a
 * row through the application database, and GetListInstance supplies the matching list type.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using QuabeLor.Strings;
using QuabeLor.Business.Documentos;

namespace QuabeLor.Business.EntradaProdutoTipoDocumentos
{
    public class EntradaProdutoTipoDocumento : tblEntradaProdutoTipoDocumento
    {
        public enum Errors
        {
            none,
            NomeNull
        }

        /// <summary>
        /// Starts as none, the default enum value, so NoError is true until CanUpdate finds a
        /// problem.
        /// </summary>
        Errors Error;
        public EntradaProdutoTipoDocumento(Sige3Database db) : base(db) { }

        public static EntradaProdutoTipoDocumento GetByID(long id)
        {
            var o = new EntradaProdutoTipoDocumento(MioApplication.Database);
            o.Select(id);
            return o;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeNull:
                    return MioResources.O_nome_nao_pode_ser_vazio;
                default:
                    break;
            }
            // The none code and any unlisted code both give an empty message.
            return "";
        }

        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }

        public override bool CanUpdate()
        {
            // This check sets the error field both ways, so a valid Nome clears a failure left by
            // an earlier call.
            if (string.IsNullOrEmpty(Nome)) Error = Errors.NomeNull;
            else Error = Errors.none;

            return Error == Errors.none;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new EntradaProdutoTipoDocumentoList(this.Database);
        }

        public override string DisplayName
        {
            get
            {
                return Nome;
            }
        }
    }
}
