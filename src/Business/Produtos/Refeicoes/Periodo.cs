/*
 * Represents a meal period stored in tblProdPeriodo, with validation before saving or deleting and
 * lookups by ID, type or time. CanUpdate and CanDelete reset and then set the shared Error field.
 * NoError and ErrorMsg read that field, so ErrorMsg is only meaningful after one of those checks
 * has run. The marking check goes through the app-wide database, while the overlap check and
 * GetListInstance use the instance's own database. ProdPeriodoList builds the Periodo items that
 * these queries return.
 */
using System;
using System.Linq;
using System.Data;
using System.Diagnostics;
using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

using QuabeLor.Business.Refeicoes;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;

namespace QuabeLor.Business.Produtos.Refeicoes
{
    [DebuggerDisplay("{DisplayName}")]
    public class Periodo : tblProdPeriodo, ItblRefeicaoPeriodo
    {
        /// <summary>
        /// Holds the outcome of the last CanUpdate or CanDelete call and stays none until one of
        /// them runs.
        /// </summary>
        public Errors Error;
        public enum Errors
        {
            none = 0,
            NomeNull = 1,
            HoraInicioMaiorHoraFim = 2,
            Sobreposicao = 3,
            MarcacoesError = 4
        }
        /// <summary>
        /// The defaults mark the row as not deleted and stamp it with the current time. Nome starts
        /// empty, so CanUpdate reports NomeNull until a name is set.
        /// </summary>
        public Periodo(Sige3Database db)
            : base(db)
        {
            this.deleted = QuabeLor.Data.Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
            this.Nome = "";
        }
        #region Propriedades

        public long ID
        {
            get { return this.ProdPeriodoID; }
            set { this.ProdPeriodoID = value; }
        }

        /// <summary>
        /// Shares base.Tipo with TipoAsInt. Casting an integer that no PeriodoTipos member defines
        /// does not throw; it just yields an unnamed enum value.
        /// </summary>
        public PeriodoTipos Tipo
        {
            get
            {
                return (PeriodoTipos)base.Tipo;
            }
            set
            {
                base.Tipo = (int)value;
            }
        }
        public int TipoAsInt
        {
            get
            {
                return base.Tipo;
            }
            set
            {
                base.Tipo = value;
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Makes a shallow copy, so reference-type fields are shared with the original.
        /// </summary>
        public Periodo Clone()
        {
            return (Periodo)this.MemberwiseClone();
        }

        /// <summary>
        /// Compares by ID only, so two objects with different names but the same ID are equal.
        /// </summary>
        public bool Equals(Periodo periodo)
        {
            if (periodo == null)
                return false;
            return (periodo.ID == this.ID);
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(this.Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Periodo.Errors.MarcacoesError:
                    return MioResources.Existem_marcacoes;
                case Errors.NomeNull:
                    return MioResources.O_nome_nao_pode_ser_vazio;
                case Errors.HoraInicioMaiorHoraFim:
                    return MioResources.Hora_inicio_maior_que_hora_fim;
                case Errors.Sobreposicao:
                    return MioResources.Existe_sobreposicao_horaios_periodos;
                default:
                    return "";
            }
        }

        public override bool NoError
        {
            get { return this.Error == Errors.none; }
        }

        /// <summary>
        /// Runs its checks in order: markings on a deleted row, then an empty name, then hour
        /// order. Each check is guarded by NoError, so only the first failure is recorded.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if (NoError && deleted == Deleteds.Deleted && ExisteMarcacoes())
                Error = Errors.MarcacoesError;
            if (NoError && String.IsNullOrEmpty(this.Nome))
                Error = Errors.NomeNull;
            if (NoError && QuabeLor.MioCompare.TimeHM(HoraFim, HoraInicio) > 0)
                Error = Errors.HoraInicioMaiorHoraFim;
            return NoError;
        }
        /// <summary>
        /// Asks the app-wide database whether this period has markings. A null or DBNull result
        /// counts as none; any other value must be a boxed long or the unboxing cast throws.
        /// </summary>
        private bool ExisteMarcacoes()
        {
            object marcacoes = Sige3AppBase.Database.PropertiesProvider.ExistemMarcacoesPeriodo(ID);
            if (marcacoes == null || marcacoes == DBNull.Value)
                return false;
            return (long)marcacoes > 0;
        }

        /// <summary>
        /// Loads every period and compares this one with each other period, skipping its own ID,
        /// and returns true at the first test that holds. Each test pairs a &gt;= 0 or &gt; 0
        /// comparison with one that must equal exactly -1, so no other negative result from TimeHM
        /// satisfies it.
        /// </summary>
        public bool ExisteSubreposicao()
        {
            ProdPeriodoList list = ProdPeriodoList.SelectAll(this.Database);
            foreach (Periodo periodo in list)
            {
                if (periodo.ID == this.ID)
                    continue;
                if (QuabeLor.MioCompare.TimeHM(periodo.HoraInicio, HoraInicio) >= 0 && QuabeLor.MioCompare.TimeHM(periodo.HoraFim, HoraInicio) == -1)
                {
                    return true;
                }
                if (QuabeLor.MioCompare.TimeHM(periodo.HoraInicio, HoraFim) > 0 && QuabeLor.MioCompare.TimeHM(periodo.HoraFim, HoraFim) == -1)
                {
                    return true;
                }
                // Third test: this period contains the other period's start time.
                if (QuabeLor.MioCompare.TimeHM(HoraInicio, periodo.HoraInicio) >= 0 && QuabeLor.MioCompare.TimeHM(HoraFim, periodo.HoraInicio) == -1)
                {
                    return true;
                }
            }
            return false;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            if (NoError && ExisteMarcacoes())
                Error = Errors.MarcacoesError;
            return NoError;
        }
        #endregion

        /// <summary>
        /// Uses the app-wide database and returns the first row of that type, or null when none
        /// exists.
        /// </summary>
        public static Periodo GetByTipo(PeriodoTipos tipo)
        {
            ProdPeriodoList list = new ProdPeriodoList(Sige3AppBase.Database);
            list.SelectByTipo((int)tipo);
            return list.FirstOrDefault();
        }

        public static Periodo GetByID(long ID)
        {
            return Select(Sige3AppBase.Database, ID);
        }
        /// <summary>
        /// Returns null rather than an empty object when no row has this ID.
        /// </summary>
        public static Periodo Select( Sige3Database db,long ID)
        {

            Periodo periodo = new Periodo(db);
            if (!periodo.Select(ID))
                periodo = null;
            return periodo;
        }
        /// <summary>
        /// Maps a missing period to ID 0.
        /// </summary>
        internal static long GetID(Periodo periodo)
        {
            if (periodo == null)
                return 0;
            return periodo.ID;
        }
        internal static Periodo GetByID(Sige3Database db, long id)
        {
            Periodo ret = new Periodo(db);
            if (!ret.Select(id))
                return null;
            return ret;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new ProdPeriodoList(Database);
        }

        public override string DisplayName
        {
            get { return this.Nome; }
        }

        /// <summary>
        /// A time on either boundary passes, since both comparisons accept 0.
        /// </summary>
        public bool IsInPeriodo(DateTime data)
        {
            return (MioCompare.TimeHM(this.HoraInicio, data) >= 0 && MioCompare.TimeHM(this.HoraFim, data) <= 0);
        }
    }
}
