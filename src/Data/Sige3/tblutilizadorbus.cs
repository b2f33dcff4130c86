/*
 * Maps rows of a stored-procedure result onto objects holding a process number, a name, a user ID
 * and a quantity. Values are loaded only through InitFromReader, which reads columns by position.
 * FillProperties and FillTypes describe the same four values to the base class as parallel lists
 * of names and types.
 */
namespace QuabeLor.Data.Sige3
{
    using QuabeLor.Data;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public abstract class tblutilizadorbus : DBEBase<Sige3Database>
    {
        private long _Processo;
        private string _Nome;
        private long _UtilizadorID;
        private long _Quantidade;

        /// <summary>
        /// Defaults give an instance that has not been read yet a non-null name and zero numbers.
        /// </summary>
        public tblutilizadorbus(Sige3Database Database) : base(Database)
        {
            this._Processo = 0L;
            this._Nome = "";
            this._UtilizadorID = 0L;
            this._Quantidade = 0L;
        }

        /// <summary>
        /// Names are listed alphabetically. Each entry must line up by index with FillTypes, so
        /// "Nome" pairs with string and the other three pair with long.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Nome");
            propriedades.Add("Processo");
            propriedades.Add("Quantidade");
            propriedades.Add("UtilizadorID");
        }

        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }

        protected override bool InitFromReader(IMioDataReader dr)
        {
            // Column positions are fixed: 0 is Processo, 1 is Nome, 2 is UtilizadorID and 3 is
            // Quantidade. The procedure's column order must match this, not the alphabetical order
            // used by the metadata lists.
            this._Processo = dr.GetInt64(0);
            this._Nome = dr.GetString(1);
            this._UtilizadorID = dr.GetInt64(2);
            this._Quantidade = dr.GetInt64(3);
            return true;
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

        public virtual long Processo
        {
            get
            {
                return this._Processo;
            }
            set
            {
                this._Processo = value;
            }
        }

        public virtual long Quantidade
        {
            get
            {
                return this._Quantidade;
            }
            set
            {
                this._Quantidade = value;
            }
        }

        public virtual long UtilizadorID
        {
            get
            {
                return this._UtilizadorID;
            }
            set
            {
                this._UtilizadorID = value;
            }
        }
    }
}
