/*
 * Read-only row object that DBEBase fills from a reader. It holds a Dia date, the refPeriodo,
 * refProduto, refRefeicaoRegra, refRefeitorio and refUtilizador values, an AgendaID, four Ementa
 * values and three int counts: Marcadas, Consumidas and Anuladas. There are no parameter builders,
 * no ID and no deleted flag, so rows are never written back from here. FillProperties and
 * FillTypes list fourteen names and types in one order, alphabetical apart from letter case.
 * InitFromReader reads the same fourteen columns in a different order, so the two orders must be
 * kept aligned separately.
 */
namespace QuabeLor.Data.Sige3
{
    using QuabeLor.Data;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public abstract class corAgendaRefeicao : DBEBase<Sige3Database>
    {
        private DateTime _Dia;
        private long _refPeriodo;
        private long _refProduto;
        private long _refRefeicaoRegra;
        private long _refRefeitorio;
        private long _AgendaID;
        private long _EmentaPrato1;
        private long _EmentaPrato2;
        private long _EmentaSobremesa;
        private long _EmentaSopa;
        private long _refUtilizador;
        /// <summary>
        /// Marcadas, Consumidas and Anuladas are ints read with GetInt32, and no relation between
        /// the three counts is enforced here.
        /// </summary>
        private int _Marcadas;
        private int _Consumidas;
        private int _Anuladas;

        public corAgendaRefeicao(Sige3Database Database) : base(Database)
        {
            // Dia starts at 0x708-01-01, the year 1800, and every id and count field starts at
            // zero, so a fresh instance shows that date and zero counts until InitFromReader runs.
            this._Dia = new DateTime(0x708, 1, 1);
            this._refPeriodo = 0L;
            this._refProduto = 0L;
            this._refRefeicaoRegra = 0L;
            this._refRefeitorio = 0L;
            this._AgendaID = 0L;
            this._EmentaPrato1 = 0L;
            this._EmentaPrato2 = 0L;
            this._EmentaSobremesa = 0L;
            this._EmentaSopa = 0L;
            this._refUtilizador = 0L;
            this._Marcadas = 0;
            this._Consumidas = 0;
            this._Anuladas = 0;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            // Index i of this list pairs with index i of FillTypes: AgendaID long, Anuladas and
            // Consumidas int, Dia DateTime, the four Ementa values long, Marcadas int and the five
            // ref values long. Inserting a name means inserting its type at the same position.
            propriedades.Add("AgendaID");
            propriedades.Add("Anuladas");
            propriedades.Add("Consumidas");
            propriedades.Add("Dia");
            propriedades.Add("EmentaPrato1");
            propriedades.Add("EmentaPrato2");
            propriedades.Add("EmentaSobremesa");
            propriedades.Add("EmentaSopa");
            propriedades.Add("Marcadas");
            propriedades.Add("refPeriodo");
            propriedades.Add("refProduto");
            propriedades.Add("refRefeicaoRegra");
            propriedades.Add("refRefeitorio");
            propriedades.Add("refUtilizador");
        }

        protected override void FillTypes(List<Type> tipos)
        {
            // There are fourteen entries, one per name in FillProperties. The ints sit at
            // positions 1, 2 and 8 and the DateTime at 3, counting from zero.
            tipos.Add(typeof(long));
            tipos.Add(typeof(int));
            tipos.Add(typeof(int));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }

        protected override bool InitFromReader(IMioDataReader dr)
        {
            // The reader order differs from FillProperties: Dia at 0, refPeriodo to refRefeitorio
            // at 1 to 4, AgendaID at 5, the Ementa values at 6 to 9, refUtilizador at 10, and the
            // three counts at 11 to 13.
            this._Dia = dr.GetDateTime(0);
            this._refPeriodo = dr.GetInt64(1);
            this._refProduto = dr.GetInt64(2);
            this._refRefeicaoRegra = dr.GetInt64(3);
            this._refRefeitorio = dr.GetInt64(4);
            this._AgendaID = dr.GetInt64(5);
            this._EmentaPrato1 = dr.GetInt64(6);
            this._EmentaPrato2 = dr.GetInt64(7);
            this._EmentaSobremesa = dr.GetInt64(8);
            this._EmentaSopa = dr.GetInt64(9);
            this._refUtilizador = dr.GetInt64(10);
            // Every column is read unconditionally, so this method makes no null check of its own.
            this._Marcadas = dr.GetInt32(11);
            this._Consumidas = dr.GetInt32(12);
            this._Anuladas = dr.GetInt32(13);
            // Always returns true, so this method reports no failure of its own.
            return true;
        }

        public virtual DateTime Dia
        {
            get
            {
                return this._Dia;
            }
            set
            {
                this._Dia = value;
            }
        }

        public virtual long refPeriodo
        {
            get
            {
                return this._refPeriodo;
            }
            set
            {
                this._refPeriodo = value;
            }
        }

        public virtual long refProduto
        {
            get
            {
                return this._refProduto;
            }
            set
            {
                this._refProduto = value;
            }
        }

        public virtual long refRefeicaoRegra
        {
            get
            {
                return this._refRefeicaoRegra;
            }
            set
            {
                this._refRefeicaoRegra = value;
            }
        }

        public virtual long refRefeitorio
        {
            get
            {
                return this._refRefeitorio;
            }
            set
            {
                this._refRefeitorio = value;
            }
        }

        /// <summary>
        /// AgendaID is a plain virtual property; this class overrides no ID member.
        /// </summary>
        public virtual long AgendaID
        {
            get
            {
                return this._AgendaID;
            }
            set
            {
                this._AgendaID = value;
            }
        }

        public virtual long EmentaPrato1
        {
            get
            {
                return this._EmentaPrato1;
            }
            set
            {
                this._EmentaPrato1 = value;
            }
        }

        public virtual long EmentaPrato2
        {
            get
            {
                return this._EmentaPrato2;
            }
            set
            {
                this._EmentaPrato2 = value;
            }
        }

        public virtual long EmentaSobremesa
        {
            get
            {
                return this._EmentaSobremesa;
            }
            set
            {
                this._EmentaSobremesa = value;
            }
        }

        public virtual long EmentaSopa
        {
            get
            {
                return this._EmentaSopa;
            }
            set
            {
                this._EmentaSopa = value;
            }
        }

        public virtual long refUtilizador
        {
            get
            {
                return this._refUtilizador;
            }
            set
            {
                this._refUtilizador = value;
            }
        }

        public virtual int Marcadas
        {
            get
            {
                return this._Marcadas;
            }
            set
            {
                this._Marcadas = value;
            }
        }

        public virtual int Consumidas
        {
            get
            {
                return this._Consumidas;
            }
            set
            {
                this._Consumidas = value;
            }
        }

        public virtual int Anuladas
        {
            get
            {
                return this._Anuladas;
            }
            set
            {
                this._Anuladas = value;
            }
        }
    }
}
