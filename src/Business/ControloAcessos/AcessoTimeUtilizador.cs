/*
 * Represents a per-user quota rule that limits how many accesses a user may make under an access
 * rule, with a list type to load these rows. Tipo selects the counting mode. Total keeps a stored
 * counter that AddComsumo increments. Diario, Semanal and Mensal count live records through the
 * database properties provider for the day, week or month. Ilimitado never blocks. IsAcessoValido
 * compares the chosen count with Quantidade. The rule and user are loaded lazily and dropped
 * whenever their keys change. CanUpdate requires a non-negative period and a chosen rule.
 */
using System;
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Strings;

namespace QuabeLor.Business.ControloAcessos
{
    /// <summary>
    /// Os objectos que na Sige3 estão na tabela: 'tblAcessoTimeUtilizador'
    /// </summary>
    public class AcessoTimeUtilizador : tblAcessoTimeUtilizador
    {
        AcessoRegra _regra;
        Utilizador _utilizador;

        DateTime _df, _hi, _hf;

        public enum Errors
        {
            none = 0,
            InvalidDatas = 1,
            InvalidRegra = 2,
        }

        public Errors Error;

        #region [ Constructor ]

        public AcessoTimeUtilizador(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            upd = DateTime.Now;
            USR = 0;
            PC = 0;

            // New rows start as a Total quota whose start and end are both the current moment,
            // which passes the period check since a zero span is allowed.
            DataInicio = System.DateTime.Now;
            DataFim = System.DateTime.Now;
            Tipo = TimeUtilizadorTipos.Total;
            Ordem = 0;
        }
        #endregion

        #region [ Properties ]

        public override int Ordem
        {
            get
            {
                return base.Ordem;
            }
            set
            {
                // Negative values are clamped, so setting -5 stores 0.
                if (value < 0)
                    base.Ordem = 0;
                else
                    base.Ordem = value;
            }
        }
        public override int QuantidadeActual  
        {
            get
            {
                // Total and Ilimitado report the stored counter. The period types ignore it and
                // count live records for the current moment, giving 0 when no user is found.
                switch (Tipo)
                {
                    case TimeUtilizadorTipos.Total:
                        return base.QuantidadeActual;
                    case TimeUtilizadorTipos.Diario:
                        if (Utilizador != null)
                            return GetAcessosDia(DateTime.Now, Utilizador.UtilizadorID);
                        return 0;
                    case TimeUtilizadorTipos.Semanal:
                        if (Utilizador != null)
                            return GetAcessosSemana(DateTime.Now, Utilizador.UtilizadorID);
                        return 0;
                    case TimeUtilizadorTipos.Mensal:
                        if (Utilizador != null)
                            return GetAcessosMensal(DateTime.Now, Utilizador.UtilizadorID);
                        return 0;
                    case TimeUtilizadorTipos.Ilimitado:
                        return base.QuantidadeActual;

                }

                // Reached only for a Tipo integer outside the enum.
                return -1;
            }
            set { base.QuantidadeActual = value; }
        }

        public TimeUtilizadorTipos Tipo
        {
            get { return (TimeUtilizadorTipos)base.Tipo; }
            set { base.Tipo = (int)value; }
        }
        public int TipoAsInt
        {
            get { return base.Tipo; }
            set { base.Tipo = value; }
        }
        public string TipoAsStr
        {
            get { return Tipo.ToString(); }
        }

        /// <summary>
        /// The period counts use the utilizadorid argument, not this row's refutilizador, together
        /// with this row's refAcessoRegra. For example, with Quantidade 3 and three accesses
        /// already counted today, a Diario quota gives 3 &lt; 3, which is false.
        /// </summary>
        public bool IsAcessoValido(DateTime dt, long utilizadorid)
        {

            switch (Tipo)
            {
                case TimeUtilizadorTipos.Total:
                    return QuantidadeActual < Quantidade;
                case TimeUtilizadorTipos.Diario:
                    return GetAcessosDia(dt, utilizadorid) < Quantidade;
                case TimeUtilizadorTipos.Semanal:
                    return GetAcessosSemana(dt,utilizadorid) < Quantidade;
                case TimeUtilizadorTipos.Mensal:
                    return GetAcessosMensal(dt, utilizadorid) < Quantidade;
                case TimeUtilizadorTipos.Ilimitado:
                    // Ilimitado always allows access, whatever the counter holds.
                    return true;
                default:
                    // An undefined Tipo is treated like Total.
                    return QuantidadeActual < Quantidade;
            }
        }

        private int GetAcessosMensal(DateTime dt, long utilizaodorid)
        {
            object x = Database.PropertiesProvider.GetAcessosMensal(dt, this.refAcessoRegra, utilizaodorid);

            // A null or DBNull result from the provider counts as zero accesses. Any other value
            // is unboxed straight to int, so a boxed type other than int makes the cast throw.
            if (x == null || x.GetType() == typeof(DBNull))
                return 0;
            else
                return (int)x;
        }
        
        //retorna a quantidade de acessos validos da semana onde está dt
        private int GetAcessosSemana(DateTime dt, long utilizaodorid)
        {
            object x = Database.PropertiesProvider.GetAcessosSemana(dt, this.refAcessoRegra, utilizaodorid);

            if (x == null || x.GetType() == typeof(DBNull))
                return 0;
            else
                return (int)x;
        }
        
        private int GetAcessosDia(DateTime dt, long utilizaodorid)
        {
            object x = Database.PropertiesProvider.GetAcessosDia(dt, this.refAcessoRegra, utilizaodorid);

            if (x == null || x.GetType() == typeof(DBNull))
                return 0;
            else
                return (int)x;
        }
        #endregion

        #region [ Regra ]

        public AcessoRegra Regra
        {
            get { return GetRegra(); }
            set { SetRegra(value); }
        }
        /// <summary>
        /// Caches only a non-null result, so a missing rule is queried again on each read.
        /// </summary>
        public AcessoRegra GetRegra()
        {
            if (_regra == null)
                _regra = AcessoRegra.GetByID(Database, refAcessoRegra);

            return _regra;
        }
        public void SetRegra(AcessoRegra value)
        {
            // Only the rule's AcessoRegraID is stored. Writing the key clears _regra, so the next
            // read reloads the rule.
            if (value == null)
                refAcessoRegra = 0;
            else
                refAcessoRegra = value.AcessoRegraID;
        }
        public override long refAcessoRegra
        {
            get { return base.refAcessoRegra; }
            set
            {
                // Resetting the cache after the base write keeps Regra in step with the key.
                base.refAcessoRegra = value;
                _regra = null;
            }
        }

        public string RegraNome
        {
            get
            {
                if (Regra == null)
                    return "";

                return Regra.Nome;
            }
        }

        #endregion

        #region [ Utilizador ]

        public Utilizador Utilizador
        {
            get { return GetUtilizador(); }
            set { SetUtilizador(value); }
        }
        public Utilizador GetUtilizador()
        {
            if (_utilizador == null)
                _utilizador = Utilizador.GetByID(Database, refutilizador);

            return _utilizador;
        }
        public void SetUtilizador(Utilizador value)
        {
            // Null stores 0. Otherwise the UtilizadorID is stored and the cached user is dropped
            // by the refutilizador setter.
            if (value == null)
                refutilizador = 0;
            else
                refutilizador = value.UtilizadorID;
        }
        public override long refutilizador
        {
            get { return base.refutilizador; }
            set
            {
                base.refutilizador = value;
                _utilizador = null;
            }
        }
        #endregion

        #region [ Datas e Horas ]    

        /// <summary>
        /// The getter drops the time part. The setter replaces only the date part and keeps the
        /// stored time, so setting a date leaves an 08:30 start time at 08:30.
        /// </summary>
        public DateTime DI
        {
            get { return new DateTime(DataInicio.Year, DataInicio.Month, DataInicio.Day); }
            set
            {
                DataInicio = new DateTime(value.Year, value.Month, value.Day,
                    DataInicio.Hour, DataInicio.Minute, DataInicio.Second);
            }
        }
        public DateTime DF
        {
            get { return new DateTime(DataFim.Year, DataFim.Month, DataFim.Day); }
            set { DataFim = new DateTime(value.Year, value.Month, value.Day,
                    DataFim.Hour, DataFim.Minute, DataFim.Second); }
        }
        public DateTime HI
        {
            // Returns the time of day on one fixed date, so two HI or HF values differ only by
            // their time.
            get { return new DateTime(2000, 1, 1, DataInicio.Hour, DataInicio.Minute, DataInicio.Second); }
            set
            {
                // Replaces only the time of day and keeps the stored calendar date.
                DataInicio = new DateTime(DataInicio.Year, DataInicio.Month, DataInicio.Day,
                    value.Hour, value.Minute, value.Second);
            }
        }
        public DateTime HF
        {
            get { return new DateTime(2000, 1, 1, DataFim.Hour, DataFim.Minute, DataFim.Second); }
            set { DataFim = new DateTime(DataFim.Year, DataFim.Month, DataFim.Day,
                value.Hour, value.Minute, value.Second); }
        }
        #endregion



        #region [ Methods ]

        /// <summary>
        /// This is a shallow copy, so the clone shares the cached rule and user objects.
        /// </summary>
        public AcessoTimeUtilizador Clone()
        {
            return (AcessoTimeUtilizador)base.MemberwiseClone();
        }

        #endregion

        #region [ Base Methods ]

        public override string DisplayName
        {
            get
            {
                return "";
            }
        }

        protected override void ClearPointers()
        {
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new AcessoTimeUtilizadorList(Database);
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            // Each error maps to its localized message. none and any unknown value give an empty
            // string.
            switch (error)
            {
                //1
                case Errors.InvalidDatas:
                    return MioResources.O_periodo_selecionado_e_invalido;
                //2
                case Errors.InvalidRegra:
                    return MioResources.É_necessario_escolher_uma_regra;
              
            }

            return "";
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        public override bool CanUpdate()
        {
            // Each later check runs only while NoError holds, so only the first failing rule is
            // recorded.
            Error = Errors.none;

            //1
            if (NoError && PeriodoInvalido())
                Error = Errors.InvalidDatas;
            //2
            if (NoError && refAcessoRegra == 0)
                Error = Errors.InvalidRegra;

            return NoError;
        }

        private bool PeriodoInvalido()
        {
            // The check uses full date and time, so an end at the same minute as the start passes.
            return (DataFim - DataInicio).TotalMinutes < 0;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;

            return NoError;
        }

       
        #endregion

        #region [ Static Methods ]

        public static AcessoTimeUtilizador GetByID(Sige3Database db, long ID)
        {
            AcessoTimeUtilizador tos = new AcessoTimeUtilizador(db);
            if (!tos.Select(ID))
                return null;

            return tos;
        }

        #endregion

        internal void AddComsumo()
        {
            // Only the stored counter of Total and Ilimitado quotas is incremented. The period
            // types are counted live and need no counter. Update runs in every case.
            if (Tipo == TimeUtilizadorTipos.Total
                || Tipo == TimeUtilizadorTipos.Ilimitado)
                QuantidadeActual++;

            Update();
        }
    }

    /// <summary>
    /// Lista de objectos que na Sige3 estão na tabela: 'tblAcessoTimeUtilizador'
    /// </summary>
    public class AcessoTimeUtilizadorList : tblAcessoTimeUtilizadorList<AcessoTimeUtilizador>
    {
        public AcessoTimeUtilizadorList(Sige3Database db)
            : base(db)
        {

        }


        public AcessoTimeUtilizadorList Clone()
        {
            return (AcessoTimeUtilizadorList)base.MemberwiseClone();
        }

        protected override AcessoTimeUtilizador CreateItem(Sige3Database database)
        {
            return new AcessoTimeUtilizador(database);
        }
        /// <summary>
        /// The new modifier hides the base method and forwards to it, making it public.
        /// </summary>
        public new void SelectRowByUtilizador(long id)
        {
            base.SelectRowByUtilizador(id);
        }

        /// <summary>
        /// The new modifier hides the base method and forwards to it with internal access.
        /// </summary>
        internal new void SelectRowByUtilizadorAcessosValidos(long id)
        {
            base.SelectRowByUtilizadorAcessosValidos(id);
        }
        public static AcessoTimeUtilizadorList GetByUser(Utilizador p)
        {
            AcessoTimeUtilizadorList list = new AcessoTimeUtilizadorList(Sige3AppBase.Database);
            // A null user returns an empty list without querying the database.
            if(p == null)
                return list;
            
            list.SelectRowByUtilizador(p.ID);
            return list;
        }
    }
}
