/*
 * Extends the generated tblEstadoSincronizacao row with defaults for new rows, validation hooks,
 * an Ok check and a cached establishment name. Errors has only none, and CanUpdate and CanDelete
 * reset Error to it, so both return true and ErrorMsg returns an empty string.
 */
using QuabeLor.Business.Entidades;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3;
using QuabeLor.Strings;
using QuabeLor.Types;

namespace QuabeLor.Sige3.ArtigosApoio
{
    public class EstadoSincronizacao : QuabeLor.Data.Sige3.tblEstadoSincronizacao
    {
        public enum Errors
        {
            none = 0
            
        }

        public Errors Error = Errors.none;

        public EstadoSincronizacao(QuabeLor.Data.Sige3.Sige3Database db) : base(db)
        {
            // New rows start not deleted, stamped with MioTime.Now, with USR and PC set to 0.
            this.deleted = Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
        }

        
        public new EstadoSincronizacao Clone() { return (EstadoSincronizacao)this.MemberwiseClone(); }

        public bool Equals(EstadoSincronizacao obj)
        {
            // The cast to object makes this a plain null test. Equality is by ID only, so two
            // distinct objects with the same ID compare equal.
            if ((object)obj == null) return false;
            return obj.ID == this.ID;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.none:
                    return "";

                default:
                    return "";
            }
        }

        public override bool NoError { get { return Error == Errors.none; } }

        public override bool CanUpdate()
        {
            this.Error = Errors.none;

            return this.NoError;
        }

        public override bool CanDelete()
        {
            this.Error = Errors.none;
            return this.NoError;
        }

        public bool Ok
        {
            get
            {
                // True only when both values are equal, e.g. 12 and 12; 12 and 11 gives false.
                return DocumentosEntidade==DocumentosSede;
            }

        }

        private string _NomeEstabelecimento;
        public string NomeEstabelecimento
        {
            get
            {
                // The name is computed on first read and kept for the object's life. A missing
                // establishment is cached as an empty string, so the lookup is not repeated.
                if (_NomeEstabelecimento != null) return _NomeEstabelecimento;
                Establecimento estab = Establecimento.GetByID(refEstabelecimento);
                if (estab == null) _NomeEstabelecimento = "";
                else _NomeEstabelecimento = estab.Nome;
                return _NomeEstabelecimento;
            }
        }


        public override IDBEntityListBase GetListInstance()
        {
            return new EstadoSincronizacaoList(this.Database);
        }

        

        public override string DisplayName { get { return ""; } }
    }
}
