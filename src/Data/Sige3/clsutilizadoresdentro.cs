/*
 * Read-only row object for a query that returns a refAcessoLocal reference, a Nome string and an
 * int UtilizadoresDentro count. It extends DBEBase and defines no insert or update parameters and
 * no ID, so it is only ever filled from a reader. FillProperties and FillTypes list the same three
 * columns in matching order.
 */
namespace QuabeLor.Data.Sige3
{
    using QuabeLor.Data;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public abstract class clsUtilizadoresDentro : DBEBase<Sige3Database>
    {
        private long _refAcessoLocal;
        private string _Nome;
        private int _UtilizadoresDentro;

        public clsUtilizadoresDentro(Sige3Database Database) : base(Database)
        {
            this._refAcessoLocal = 0L;
            // Nome starts as an empty string rather than null, and stays non-null until a reader
            // row or the setter changes it.
            this._Nome = "";
            this._UtilizadoresDentro = 0;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Nome");
            propriedades.Add("refAcessoLocal");
            propriedades.Add("UtilizadoresDentro");
        }

        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(int));
        }

        protected override bool InitFromReader(IMioDataReader dr)
        {
            // Reader ordinals run refAcessoLocal, Nome, UtilizadoresDentro, unlike the Nome-first
            // order of FillProperties and FillTypes. Each order has to be kept as it is.
            this._refAcessoLocal = dr.GetInt64(0);
            this._Nome = dr.GetString(1);
            this._UtilizadoresDentro = dr.GetInt32(2);
            return true;
        }

        public virtual long refAcessoLocal
        {
            get
            {
                return this._refAcessoLocal;
            }
            set
            {
                this._refAcessoLocal = value;
            }
        }

        public virtual string Nome
        {
            get
            {
                return this._Nome;
            }
            set
            {
                this._Nome = value;
            }
        }

        public virtual int UtilizadoresDentro
        {
            get
            {
                return this._UtilizadoresDentro;
            }
            set
            {
                this._UtilizadoresDentro = value;
            }
        }
    }
}
