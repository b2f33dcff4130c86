/*
 * Per-user supplement with a value, a date range (DataI to DataF), a periodicity and weekday
 * morning and afternoon flags. The user is loaded lazily and cached as in the other records.
 * Insert and InsertTemp stamp refAnoLectivo with Sige3AppBase.AnoLectivoID before writing.
 * CanUpdate requires a user; when the periodicity value is 0 it also refuses date overlap with the
 * user's other periodicity-0 supplements. ExistePeriodicidade tells whether the supplement applies
 * at a given moment.
 */
using System;
using QuabeLor;
using QuabeLor.Data.Sige3;
using QuabeLor.Attributes;
using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Strings;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Utilizadores.Suplementos
{
    public class UtilizadorSuplemento : tblUtilizadorSuplemento
    {
        public UtilizadorSuplemento(Sige3Database db)
            :base(db)
        {
            // DataI and DataF both start at the current moment, so a new record covers a single
            // day.
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            refUtilizador = 0;
            DataI = MioTime.Now;
            DataF = MioTime.Now;
        }

        /// <summary>
        /// Typed view of the stored int. The cast is not checked, so an unknown int comes back as
        /// an undefined enum value.
        /// </summary>
        public SuplementosPeriodicidades Periodicidade
        {
            get { return (SuplementosPeriodicidades)base.Periodicidade; }
            set { base.Periodicidade = (int)value; }
        }

        /// <summary>
        /// Raw stored value with no cast in either direction.
        /// </summary>
        public int PeriodicidadeAsInt
        {
            get { return base.Periodicidade; }
            set { base.Periodicidade = value; }
        }

        public string PeriodicidadeAsStr
        {
            get { return EnumT.ToString(Periodicidade); }
        }

        /// <summary>
        /// Empty string when no user is found.
        /// </summary>
        public string UtilizadorNome
        {
            get
            {
                return Utilizador != null ? Utilizador.NomeCompleto : "";
            }
        }

        public Utilizador Utilizador
        {
            get { return GetUtilizador(); }
            set { SetUtilizador(value); }
        }

        private void SetUtilizador(Utilizador value)
        { 
            if (value==null)
                refUtilizador=0;
            else
                refUtilizador=value.UtilizadorID;
        }

        private Utilizador _utilizador =null;

        /// <summary>
        /// Returns the cached user, or selects it by refUtilizador. A failed Select is not cached,
        /// so it is retried on the next read.
        /// </summary>
        private Utilizador GetUtilizador()
        {
            if(_utilizador!=null)
                return _utilizador;
            _utilizador = new Utilizador(base.Database);
            if(! _utilizador.Select(refUtilizador))
                _utilizador=null;

            return _utilizador;
        }

        /// <summary>
        /// Every ID change drops _utilizador, so the cached user always matches refUtilizador.
        /// </summary>
        public override long refUtilizador
        {
            get
            {
                return base.refUtilizador;
            }
            set
            {
                base.refUtilizador = value;
                _utilizador = null;
            }
        }

        #region IClone Members

        /// <summary>
        /// Shallow copy: the clone shares the cached Utilizador.
        /// </summary>
        public UtilizadorSuplemento Clone()
        {
            return (UtilizadorSuplemento)this.MemberwiseClone();
        }
        #endregion

        public bool Equals(UtilizadorSuplemento rec)
        {
            if (rec == null)
                return false;
            else
                return rec.ID == ID;
        }

        #region Errors
        public enum Errors
        {
            none = 0,
            UtilizadorNull = 1,
            DataSobreposta = 2,
        }


        public Errors Error;

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.UtilizadorNull: return MioResources.Tem_de_indicar_utilizador+".";
                case Errors.DataSobreposta: return "Não é possível existir um ou mais suplementos com periodicidade total com data sobreposta.";
                default:
                    break;
            }

            return "";
        }

        public override bool NoError
        {
            get { return Error==Errors.none; }
        }

        #endregion

        /// <summary>
        /// The overlap check runs only when a user is set and Periodicidade is 0. The user is
        /// needed because VerificaDatasSobrepostas loads that user's supplements.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if (NoError && (refUtilizador == 0))
                Error = Errors.UtilizadorNull;
            if (NoError && (((int)Periodicidade) == 0) && VerificaDatasSobrepostas())
                Error = Errors.DataSobreposta;

            return NoError;
        }

        /// <summary>
        /// Loads the user's supplements for the current Sige3AppBase.AnoLectivoID. It drops rows
        /// with a non-zero periodicity and this record itself, matched by ID so that editing a row
        /// doesn't clash with its stored version. It then tests the remaining rows for inclusive
        /// date overlap.
        /// </summary>
        private bool VerificaDatasSobrepostas()
        {
            UtilizadorSuplementoList list = UtilizadorSuplementoList.GetByUser(this.Utilizador);
            // The loop runs backwards so that RemoveAt doesn't shift items that have not been
            // visited yet.
            for (int j = list.Count - 1; j >= 0; j--)
            {
                if (list[j].Periodicidade != 0 || list[j].ID == this.ID)
                    list.RemoveAt(j);
            }
            if (list.Count > 0)
            {
                foreach (UtilizadorSuplemento suple in list)
                {
                    // Compares dates only and includes both ends. Example: this supplement runs
                    // 1–10 March and another runs 10–20 March; since 1 ≤ 20 and 10 ≥ 10, they
                    // overlap.
                    if ((DataI.Date <= suple.DataF.Date) && (DataF.Date >= suple.DataI.Date))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// insere numa tabela "temporaria" sujeito a validação posterior
        /// </summary>
        public override long InsertTemp()
        {
            // The row is tied to the current Sige3AppBase.AnoLectivoID whatever value was set
            // earlier.
            refAnoLectivo = Sige3AppBase.AnoLectivoID;
            return base.InsertTemp();
        }

        /// <summary>
        /// insere na tabela final
        /// </summary>
        public override long Insert()
        {
            // Same stamping as InsertTemp, so both paths save the current AnoLectivoID.
            refAnoLectivo = Sige3AppBase.AnoLectivoID;
            return base.Insert();
        }

        public override bool CanDelete()
        {
            Error = Errors.none;

            return NoError;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new UtilizadorSuplementoList(base.Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }

        public string DataInicioAsStr 
        { 
            get 
            {
                return this != null ? MioConv.DateToStr(DataI, "") : ""; 
            }
        }

        public string DataFimAsStr 
        { 
            get 
            {
                return this != null ? MioConv.DateToStr(DataF, "") : "";
            }
        }

        public string ValorAsStr
        {
            get 
            {
                // Valor formatted as money.
                return this != null ? MioConv.MoneyToStr(Valor) : Valor.ToString(); 
            }
        }

        /// <summary>
        /// Total always applies. Manha_Tarde picks the flag for the weekday and half-day of d, and
        /// Saturday and Sunday give false. Any other periodicity applies. Example: Tuesday at 14:30
        /// returns TercaTarde.
        /// </summary>
        internal bool ExistePeriodicidade(DateTime d)
        {
            switch (this.Periodicidade)
            {
                case SuplementosPeriodicidades.Total:
                    return true;
                case SuplementosPeriodicidades.Manha_Tarde:
                    switch (d.DayOfWeek)
                    {
                        case DayOfWeek.Friday:
                            if (IsPeriodoManha(d))
                                return SextaManha;
                            return SextaTarde;
                        case DayOfWeek.Monday:
                            if (IsPeriodoManha(d))
                                return SegundaManha;
                            return SegundaTarde;
                        case DayOfWeek.Thursday:
                            if (IsPeriodoManha(d))
                                return QuintaManha;
                            return QuintaTarde;
                        case DayOfWeek.Tuesday:
                            if (IsPeriodoManha(d))
                                return TercaManha;
                            return TercaTarde;
                        case DayOfWeek.Wednesday:
                            if (IsPeriodoManha(d))
                                return QuartaManha;
                            return QuartaTarde;
                        default:
                            return false;
                    }
                default:
                    break;
            }
            return true;
        }

        private bool IsPeriodoManha(DateTime d)
        {
            // Hours 0–12 count as morning: 12:59 is morning and 13:00 is afternoon.
            return (d.Hour < 13);
        }        
    }
}
