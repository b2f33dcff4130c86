/*
 * Models a support-item allowance for one user and one product: how much (Quant) may be taken per
 * period, from Inicio to an optional Fim, at a fixed price or at the product's price. Saldo and
 * consumed quantity combine the allowance's dates and Periodicidade with totals read from the
 * database or from ArtigoApoioIOList. GetInicioByPeriodicidade turns the Periodicidade into a
 * start date for those totals. User and product are held as reference IDs with lazily loaded
 * objects, and those objects are dropped whenever the ID changes. CanUpdate must run before
 * ErrorMsg and NoError, which only read the Error it sets.
 */
using QuabeLor.Business;
using QuabeLor.Business.ArtigosApoio;
using QuabeLor.Business.NotasFaltas;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using System;
using System.Linq;

namespace QuabeLor.Sige3.ArtigosApoio
{
    public class ArtigoApoio : QuabeLor.Data.Sige3.tblUtilizadorArtigoApoio, ItblUtilizadorArtigosApoio
    {
        /// <summary>
        /// Validation outcome set by CanUpdate. Only one value is kept: the first check that fails.
        /// </summary>
        public enum Errors
        {
            none,
            QuantidadeInvalida,
            DescricaoNull,
            ProdutoNull,
            UtilizadorError,
            PrecoInvalido,
            InicioMaiorFim,
        }

        /// <summary>
        /// A new record has no user, product or quantity, Periodicidade Total, no end date, and
        /// every morning and afternoon weekday flag off. Its start and update stamps are set to the
        /// current time.
        /// </summary>
        public ArtigoApoio(Sige3Database db) : base(db)
        {
            deleted = (QuabeLor.Data.Deleteds)0;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0L;
            PC = 0L;
            Fim = QuabeLor.Types.MioTime.Now;
            FimActive = false;
            Inicio = QuabeLor.Types.MioTime.Now;
            Periodicidade = Periodicidades.Total;
            SegundaManha = false;
            SegundaTarde = false;
            TercaManha = false;
            TercaTarde = false;
            QuartaManha = false;
            QuartaTarde = false;
            QuintaManha = false;
            QuintaTarde = false;
            SextaManha = false;
            SextaTarde = false;
            Quant = 0.0;
            refProduto = 0L;
            refUtilizador = 0L;
        }
        /// <summary>
        /// Caches for the lazily loaded user and product. Each is cleared by the matching ref
        /// setter, so it is reloaded for the new ID.
        /// </summary>
        private Utilizador _utilizador;
        private Produto _produto;
        public Errors Error;


        /// <summary>
        /// Alias for the table key UtilizadorArtigoApoioID.
        /// </summary>
        public long ID
        {
            get { return UtilizadorArtigoApoioID; }
            set { UtilizadorArtigoApoioID = value; }
        }
        /// <summary>
        /// Utilizador (Get/Set). Para alterar este utilizador use <see cref="refUtilizador"/> .
        /// </summary>
        public Utilizador Utilizador
        {
            // Loads on first read and keeps the result. A failed load leaves the cache null, so
            // the next read tries again.
            get
            {
                if (_utilizador == null)
                    _utilizador = Utilizador.Select(Database, refUtilizador);
                return _utilizador;
            }
            // Assigns through refUtilizador, whose setter clears the cache. The next get therefore
            // reloads from the database rather than returning the object passed in.
            set
            {
                if (value == null)
                    refUtilizador = 0l;
                else
                    refUtilizador = value.ID;
            }
        }
        public override long refUtilizador
        {
            set
            {
                base.refUtilizador = value;
                // Clearing after writing the ID stops Utilizador from returning the user of a
                // former ID.
                _utilizador = null;
            }
            get
            {
                return base.refUtilizador;
            }
        }

        public Produto Produto
        {
            get
            {
                if (_produto == null)
                    _produto = Produto.Select(Database, refProduto);
                return _produto;
            }
            set
            {
                if (value == null)
                    this.refProduto = 0L;
                else
                    this.refProduto = value.ID;
            }
        }
        public override long refProduto
        {
            set
            {
                base.refProduto = value;
                // Clearing after writing the ID stops Produto from returning the product of a
                // former ID.
                _produto = null;
            }
            get
            {
                return base.refProduto;
            }
        }
        /// <summary>
        /// Explicit interface members expose the table's PrecoProduto flag as UsaPrecoDoProduto.
        /// They also wrap the fixed Preco in a PrecoProduto with 0 as its second argument.
        /// </summary>
        bool ItblUtilizadorArtigosApoio.UsaPrecoDoProduto { get { return PrecoProduto; } }
        QuabeLor.Business.Produtos.PrecoProduto ItblUtilizadorArtigosApoio.Preco { get { return new QuabeLor.Business.Produtos.PrecoProduto(Preco, 0); } }
        /// <summary>
        /// Typed view of the integer column. PeriodicidadeAsInt writes the same column without a
        /// cast.
        /// </summary>
        public Periodicidades Periodicidade
        {
            set
            {
                base.Periodicidade = (int)value;
            }
            get
            {
                return (Periodicidades)base.Periodicidade;
            }
        }
        public int PeriodicidadeAsInt
        {
            set
            {
                base.Periodicidade = value;
            }
            get
            {
                return base.Periodicidade;
            }
        }
        public string PeriodicidadeAsStr
        {
            get
            {
                return EnumT.ToString(this.Periodicidade);
            }
        }
        public double QuantidadeConsumida
        {
            get {
                return GetQuantidadeConsumida();
            }
        }

        /// <summary>
        /// Sums the IO movements for this allowance over the active period ending now and flips the
        /// sign, so outputs stored as negatives read as a positive consumed amount. For example, a
        /// total of -3 gives 3. The zero check avoids returning negative zero.
        /// </summary>
        private double GetQuantidadeConsumida()
        {
            double toReturn = ArtigoApoioIOList.GetTotal(base.Database, this, GetActivePeriod(Sige3AppBase.Now));
            if (toReturn != 0)
                toReturn = -toReturn;
            return toReturn;
        }

        /// <summary>
        /// The description always follows the product. The getter reads it live; the setter ignores
        /// the value given and stores the product's description, or an empty string when there is
        /// no product.
        /// </summary>
        public override string Descricao
        {
            get
            {
                if (Produto == null) return "";
                return Produto.Descricao;
            }
            set
            {
                if (Produto == null)
                    base.Descricao = "";
                else
                    base.Descricao = Produto.Descricao;
            }
        }
        public double GetSaldo()
        {
            return GetSaldo(Sige3AppBase.Now);
        }
        /// <summary>
        /// Returns 0 when the allowance is inactive. The total is read through the application
        /// database for user, periodicity, allowance, product, current school year and family.
        /// DBNull gives the full Quant; a positive total gives 0; otherwise the result is Quant
        /// plus the total, floored at 0. With Quant 10, a total of -3 gives 7 and -12 gives 0.
        /// </summary>
        public double GetSaldo(DateTime dt)
        {
            if (!IsActive(dt))
                return 0;
            object total = Sige3AppBase.Database.PropertiesProvider.GetSaldoArtigoApoio(refUtilizador, (int)Periodicidade, ID, refProduto, Sige3AppBase.AnoLectivoID,refFamilia);
            if (total.GetType() == typeof(DBNull))
                return Quant;
            if ((double)total>0)
                return 0;

            if (Quant + ((double)total) >= 0)
                return Quant + ((double)total);
            return 0;
        }
        public DatePeriod GetActivePeriod()
        {
            return GetActivePeriod(Sige3AppBase.Now);
        }
        /// <summary>
        /// The period runs from the periodicity start up to dt itself, not to the end of the
        /// period.
        /// </summary>
        public DatePeriod GetActivePeriod(DateTime dt)
        {
            return new DatePeriod(GetInicioByPeriodicidade(dt), dt);
        }
        public DateTime GetInicioByPeriodicidade()
        {
            return GetInicioByPeriodicidade(Sige3AppBase.Now);
        }
        /// <summary>
        /// Total uses Inicio; Anual uses 1 January of dt's year; Ano_Lectivo uses the start of the
        /// active school year whatever dt is. Mensal uses the first of dt's month, and Diária keeps
        /// dt unchanged. Anual and Mensal drop the time of day, while Semanal and Diária keep it.
        /// </summary>
        public DateTime GetInicioByPeriodicidade(DateTime dt)
        {
            DateTime toReturn = dt;
            switch (Periodicidade)
            {
                case Periodicidades.Total:
                    toReturn = this.Inicio;
                    break;
                case Periodicidades.Anual:
                    toReturn = new DateTime(toReturn.Year, 1, 1);
                    break;
                case Periodicidades.Ano_Lectivo:
                    AnoLectivo al = AnoLectivo.GetActivo();
                    toReturn = al.Inicio;
                    break;
                case Periodicidades.Mensal:
                    toReturn = new DateTime(toReturn.Year, toReturn.Month, 1);
                    break;
                case Periodicidades.Semanal:
                    // Sunday is 0 in DayOfWeek, so subtracting the day's number reaches the
                    // previous Sunday in one step. A Wednesday (3) moves back three days.
                    for (; toReturn.DayOfWeek != DayOfWeek.Sunday; toReturn = toReturn.AddDays(-(int)toReturn.DayOfWeek)) ;
                    break;
                case Periodicidades.Diária:
                    break;
            }
            // The computed start is replaced by Inicio when MioCompare.Dates gives a negative
            // result for Inicio against it. This is the same test IsActive applies to Inicio and
            // the queried date.
            if (MioCompare.Dates(Inicio, toReturn) < 0)
                toReturn = Inicio;
            return toReturn;
        }
        public bool IsActive()
        {
            return IsActive(Sige3AppBase.Now);
        }
        /// <summary>
        /// Fim only counts while FimActive is true. Without an end date, the start check alone
        /// decides.
        /// </summary>
        public bool IsActive(DateTime dt)
        {
            if (MioCompare.Dates(Inicio, dt) < 0)
                return false;
            if (!this.FimActive)
                return true;
            if (MioCompare.Dates(Fim, dt) > 0)
                return false;
            return true;
        }
        /// <summary>
        /// Shallow copy: the clone shares the cached Utilizador and Produto objects with the
        /// source.
        /// </summary>
        public ArtigoApoio Clone()
        {
            return (ArtigoApoio)this.MemberwiseClone();
        }
        /// <summary>
        /// Identity is the key alone; no other field is compared.
        /// </summary>
        public bool Equals(ArtigoApoio obj)
        {
            if (obj == null)
                return false;
            return obj.ID == this.ID;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        /// <summary>
        /// Maps each error to its resource text; none gives an empty string.
        /// </summary>
        public string ErrorMsg(ArtigoApoio.Errors error)
        {
            switch (error)
            {
                case ArtigoApoio.Errors.QuantidadeInvalida:
                    return MioResources.A_quantidade_tem_de_ser_superior_a_zero;
                case ArtigoApoio.Errors.DescricaoNull:
                    return MioResources.TemPreencherDescricao;
                case ArtigoApoio.Errors.ProdutoNull:
                    return MioResources.Tem_de_escolher_Produto;
                case ArtigoApoio.Errors.UtilizadorError:
                    return MioResources.OUtilizadorJaTemProdutoIntroduzido;
                case ArtigoApoio.Errors.PrecoInvalido:
                    return MioResources.PrecoNaoPodeSerNegativo;
                case ArtigoApoio.Errors.InicioMaiorFim:
                    return MioResources.DataInicioSuperiorAFim;
            }
            return "";
        }
        public override bool NoError
        {
            get { return Error == ArtigoApoio.Errors.none; }
        }
        /// <summary>
        /// Checks run in a fixed order, each only while no error is set: product, description,
        /// quantity above zero, non-negative fixed price when the product price is not used, no
        /// overlapping allowance, then date order when an end date exists. Because Descricao comes
        /// from the product, DescricaoNull means the product has no description.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = ArtigoApoio.Errors.none;
            if (NoError && refProduto == 0L)
                Error = ArtigoApoio.Errors.ProdutoNull;
            if (NoError && String.IsNullOrEmpty(Descricao))
                Error = ArtigoApoio.Errors.DescricaoNull;
            if (NoError && Quant <= 0.0)
                Error = ArtigoApoio.Errors.QuantidadeInvalida;
            if(NoError && !PrecoProduto && Preco<0)
                Error = ArtigoApoio.Errors.PrecoInvalido;
            if (NoError && ExisteUtilizador())
                Error = ArtigoApoio.Errors.UtilizadorError;
            if (NoError && FimActive && MioCompare.Dates(Inicio, Fim) < 0)
                Error = ArtigoApoio.Errors.InicioMaiorFim;
            return NoError;
        }
        /// <summary>
        /// Stamps the current school year before inserting. ExisteUtilizador uses that same year
        /// while refAnoLectivo is still 0.
        /// </summary>
        public override long Insert()
        {
            refAnoLectivo = Sige3AppBase.AnoLectivoID;
            return base.Insert();
        }
        /// <summary>
        /// Looks for another allowance of this user for the same product and school year whose
        /// dates overlap. An open end counts as 1 January 2070 on either side, and the record's own
        /// ID is skipped so that editing does not clash with itself. For example, 1 Jan to 30 Jun
        /// overlaps one starting 1 Jun with no end.
        /// </summary>
        private bool ExisteUtilizador()
        {
            ArtigoApoioList aus = new ArtigoApoioList(Sige3AppBase.Database);
            aus.SelectByUtilizador(refUtilizador);
            for (int i = 0; i < aus.Count; i++)
            {
                if (aus[i].refAnoLectivo == (refAnoLectivo == 0 ? Sige3AppBase.AnoLectivoID : refAnoLectivo)
                    && aus[i].refProduto == refProduto
                    && aus[i].ID!=ID)
                {
                    if (aus[i].Inicio <= (FimActive ? Fim : new DateTime(2070, 1, 1)))
                        if (Inicio <= (aus[i].FimActive ? aus[i].Fim : new DateTime(2070, 1, 1)))
                            return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Deletion has no conditions; it only resets Error.
        /// </summary>
        public override bool CanDelete()
        {
            Error = ArtigoApoio.Errors.none;
            return NoError;
        }
        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new ArtigoApoioList(Database);
        }
        public override string DisplayName
        {
            get { return Descricao; }
        }
    }
}
