/*
 * Entity over tblBusPeriodo rows that holds two date ranges, Inicio–Fim and VendaInicio–VendaFim,
 * with a sale tolerance. New rows start with every date set to now, so both ranges begin empty.
 * CanUpdate validates the name and then both ranges. DatePeriod views are built fresh from the
 * stored dates on each read. A BusPeriodoBusiness helper is created on demand and bound to this
 * instance, and GetDiasUteis hands the validity range to the user to work out the usable days.
 */
using QuabeLor;
using System.Linq;
using QuabeLor.Types;
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using QuabeLor.Sige3.Autocarros;
using QuabeLor.Business.Autocarros.Data;

namespace QuabeLor.Business.Autocarros
{
    /// <summary>
    /// Business class para buses-periodo
    /// </summary>
    public class BusPeriodo : QuabeLor.Data.Sige3.tblBusPeriodo, QuabeLor.Business.Autocarros.Data.ItblBusPeriodo
    {
        /// <summary>
        /// In-memory flags only; this class neither loads nor saves them.
        /// </summary>
        bool _InicioActivo;
        bool _FimActivo;
        QuabeLor.Sige3.Autocarros.BusPeriodoBusiness _business;
        /// <summary>
        /// Each date comes from its own MioTime.Now call, so the four values need not be exactly
        /// equal.
        /// </summary>
        public BusPeriodo(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = Types.MioTime.Now;
            USR = 0;
            PC = 0;
            Inicio = Types.MioTime.Now ;
            Fim = Types.MioTime.Now;
            VendaInicio = Types.MioTime.Now;
            VendaFim = Types.MioTime.Now;
            ExigeProcedencia = false;
            refProcedencia = 0;
            VendaTolerancia = 0;
        }
        public override string ToString()
        {
            return Nome;
        }
        public bool InicioActivo { get => _InicioActivo; set => _InicioActivo = value; }
        public bool FimActivo { get => _FimActivo; set => _FimActivo= value; }
        /// <summary>
        /// Created once and cached. A Clone made afterwards shares this same helper, which is still
        /// bound to the original object.
        /// </summary>
        public BusPeriodoBusinessBase GetBusiness()
        {
            if (_business == null)
                _business = new BusPeriodoBusiness(this);
            return _business;
        }
        /// <summary>
        /// A new DatePeriod on every read, so changing the returned object does not change the
        /// stored dates.
        /// </summary>
        public DatePeriod VendaPeriod { 
            get => new DatePeriod( VendaInicio, VendaFim); 
        }
        public DatePeriod Validade
        {
            get => new DatePeriod(Inicio, Fim);
        }
        /// <summary>
        /// Another name for VendaTolerancia; reading or writing either one changes the same value.
        /// </summary>
        public int Tolerancia { 
            get => VendaTolerancia; 
            set => VendaTolerancia = value;
        }
        public enum Errors
        {
            none,
            Nome,
            InicioVendaMaiorFim,
            InicioMaiorFim
        }
        public Errors Error;

        public BusPeriodo Clone()
        {
            return (BusPeriodo)MemberwiseClone();
        }
        public bool Equals(BusPeriodo item)
        {
            if (item == null) return false;
            return item.ID == ID; 
        }
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.Nome:
                    return Strings.MioResources.Tem_de_preencher_o_nome;
                case Errors.InicioVendaMaiorFim:
                    return Strings.MioResources.DataInicioVendaSuperiorDataFim_;
                case Errors.InicioMaiorFim:
                    return Strings.MioResources.DataInicioSuperiorDataFim_;
            }
            return "";
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        /// <summary>
        /// Checks run in a fixed order: name, then Inicio/Fim, then VendaInicio/VendaFim. Each is
        /// guarded by NoError, so only the first failure is reported. If both ranges are bad,
        /// InicioMaiorFim is the one reported.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if(NoError)
                if (string.IsNullOrEmpty(Nome)) Error = Errors.Nome;
            if (NoError)
                if (MioCompare.Dates(Fim, Inicio) > 0) Error = Errors.InicioMaiorFim;
            if (NoError)
                if (MioCompare.Dates(VendaFim, VendaInicio) > 0) Error = Errors.InicioVendaMaiorFim;
            return NoError;
        }
        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        /// <summary>
        /// Whether Select found the row is not passed back to the caller.
        /// </summary>
        public static BusPeriodo GetByID(Sige3Database db, long ID)
        {
            BusPeriodo bp = new BusPeriodo(db);
            bp.Select(ID);
            return bp;
        }

        /// <summary>
        /// A null user gives a DiasUteis with all four arguments null instead of throwing.
        /// Otherwise the work is delegated using the Validade range.
        /// </summary>
        public DiasUteis GetDiasUteis(QuabeLor.Business.Utilizadores.Utilizador ut, WeekBool week)
        {
            if (ut == null) return new DiasUteis(null, null, null, null);
            return ut.GetDiasUteis(Validade, week);
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new BusPeriodoList( Database);
        }

        public override string DisplayName => Nome;
    }
}
