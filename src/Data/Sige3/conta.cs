/*
 * Read-only row holding two decimal amounts, Credito and Debito, plus a refTipoDocumentoSerie
 * reference, filled from a reader through DBEBase. It has no ID, no deleted flag and no parameter
 * builders, so it is never written back from here. The three property names, three types and three
 * reader ordinals all follow the same order.
 */
namespace QuabeLor.Data.Sige3
{
    using QuabeLor.Data;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public abstract class conta : DBEBase<Sige3Database>
    {
        /// <summary>
        /// decimal keeps Credito and Debito exact, matching GetDecimal in InitFromReader and the
        /// decimal entries in FillTypes.
        /// </summary>
        private decimal _Credito;
        private decimal _Debito;
        private long _refTipoDocumentoSerie;

        public conta(Sige3Database Database) : base(Database)
        {
            this._Credito = 0M;
            this._Debito = 0M;
            this._refTipoDocumentoSerie = 0L;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Credito");
            propriedades.Add("Debito");
            propriedades.Add("refTipoDocumentoSerie");
        }

        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(decimal));
            tipos.Add(typeof(decimal));
            tipos.Add(typeof(long));
        }

        protected override bool InitFromReader(IMioDataReader dr)
        {
            // Columns 0, 1 and 2 must arrive as Credito, Debito and refTipoDocumentoSerie, in that
            // order.
            this._Credito = dr.GetDecimal(0);
            this._Debito = dr.GetDecimal(1);
            this._refTipoDocumentoSerie = dr.GetInt64(2);
            return true;
        }

        public virtual decimal Credito
        {
            get
            {
                return this._Credito;
            }
            set
            {
                this._Credito = value;
            }
        }

        public virtual decimal Debito
        {
            get
            {
                return this._Debito;
            }
            set
            {
                this._Debito = value;
            }
        }

        public virtual long refTipoDocumentoSerie
        {
            get
            {
                return this._refTipoDocumentoSerie;
            }
            set
            {
                this._refTipoDocumentoSerie = value;
            }
        }
    }
}
