/*
 * Represents one movement in an account's current account: a signed Valor on a date, optionally
 * tied to a document and to a cash closing. The related Plano, Documento and FechoCaixa are loaded
 * on first access. Each cache is cleared whenever its ref column is set, so a cached object never
 * outlives a change of its key. Positive values read as debits and negative ones as credits, and
 * the *User* strings show the negated figure. Mes starts at -1 and is filled from the month of
 * Data when the row is written.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Types;
using QuabeLor.Strings;
using QuabeLor;
using QuabeLor.Business.Documentos;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Config;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Business.Documentos.FechosCaixa;
using QuabeLor.Business.Terceiros;

namespace QuabeLor.Business.Planos
{
    public class PlanoCC : tblPlanoCC
    {
        /// <summary>
        /// Validation results; CanUpdate and CanDelete keep the first failure here.
        /// </summary>
        public enum Errors
        {
            none,
            PlanoNull,
            DocumentoNotNull,
            CaixaFechado,
            DescricaoNull,
            ContaSubstituida,
            MesFechado
        }
        private Plano _plano;
        private Documento _documento;
        /// <summary>
        /// Running balance set by other code through SetSaldo; this class never reads it from the
        /// database.
        /// </summary>
        internal decimal _saldo;
        private FechoCaixa _fechoCaixa;

        public Errors Error;
        
        /// <summary>
        /// Hold the last day and time given through Dia, Hora or Data; RefreshDia and RefreshHora
        /// combine them with the current Data.
        /// </summary>
        private DateTime _Dia= new DateTime(1900,1,1);
        private DateTime _Hora = new DateTime(1900,1,1);

        /// <summary>
        /// Mes set to -1 marks the month as not yet known; Insert, Update and UpdateRow replace it
        /// with the month of Data.
        /// </summary>
        public PlanoCC(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            refPlano = 0;
            Data = MioTime.Now;
            Descricao = "";
            Valor = 0;
            refDocumento = 0;
            Mes = -1;
        }

        public Plano Plano
        {
            get
            {
                return GetPlano();
            }
            set
            {
                SetPlano(value);
            }
        }

        /// <summary>
        /// Loaded once through Plano.Select, which returns null for a refPlano of 0.
        /// </summary>
        private Plano GetPlano()
        {
            if (_plano != null) return _plano;
            _plano = Planos.Plano.Select(Sige3AppBase.Database, refPlano);
            return _plano;
        }

        /// <summary>
        /// Only writes refPlano; the refPlano setter then clears the cache, so the next read loads
        /// the new account.
        /// </summary>
        private void SetPlano(Plano value)
        {
            if (value == null)
                refPlano = 0;
            else
                refPlano = value.PlanoID;
        }

        /// <summary>
        /// Clearing _plano keeps the cached account matched to the key.
        /// </summary>
        public override long refPlano
        {
            get
            {
                return base.refPlano;
            }
            set
            {
                base.refPlano = value;
                _plano = null;
            }
        }

        public string PlanoCodigo
        {
            get
            {
                if (Plano == null)
                    return "";
                return Plano.Codigo;
            }
        }

        public string PlanoNome
        {
            get
            {
                if (Plano == null)
                    return "";
                return Plano.Nome;
            }
        }

        /// <summary>
        /// Fills the cached account from an already loaded list instead of running one query per
        /// entry. With a refPlano of 0, or an ID missing from the list, the cache stays empty and
        /// Plano falls back to a query. Setting refPlano later discards the filled value.
        /// </summary>
        internal void PlanoFill(PlanoList list)
        {
            _plano = null;
            if (refPlano == 0)
                return;
            int index = list.IndexOfID(refPlano);
            if (index == -1)
                return;
            _plano = list[index];
        }

        /// <summary>
        /// Loaded on first read; the setter only writes refDocumento, whose override clears the
        /// cache.
        /// </summary>
        public Documento Documento
        {
            get
            {
                if(_documento==null)
                    _documento = Documento.Select(Database,refDocumento);
                return _documento;
            }
            set
            {
                if (value == null)
                    refDocumento = 0;
                else
                    refDocumento = value.DocumentoID;
            }
        }

        public override long refDocumento
        {
            get
            {
                return base.refDocumento;
            }
            set
            {
                base.refDocumento = value;
                _documento = null;
            }
        }

        public string DocumentoNome
        {
            get
            {
                if (Documento == null)
                    return "";
                return Documento.Descricao;
            }
        }

        public string DataAsStr
        {
            get
            {
                return MioConv.DateToStr(Data, "");
            }
        }

        /// <summary>
        /// Setting Data also records the value as both the day source and the time source.
        /// </summary>
        public override DateTime Data
        {
            get
            {
                return base.Data;
            }
            set
            {
                _Dia = value;
                _Hora = value;
                base.Data = value;
            }
        }

        /// <summary>
        /// The getter returns the full Data. The setter takes only the year, month and day from the
        /// value and keeps the time of Data. For example, Data at 14:30:00 and a new day given at
        /// midnight give that day at 14:30:00.
        /// </summary>
        public DateTime Dia
        {
            get
            {
                return Data;
            }
            set
            {
                _Dia = value;
                RefreshDia();
            }
        }

        private void RefreshDia()
        {
            // Assigning Data runs its setter, which resets _Dia and _Hora to the combined value;
            // milliseconds are dropped.
            Data = new DateTime(_Dia.Year, _Dia.Month, _Dia.Day, Data.Hour, Data.Minute, Data.Second);
        }

        private void RefreshHora()
        {
            Data = new DateTime(Data.Year, Data.Month, Data.Day, _Hora.Hour, _Hora.Minute, _Hora.Second);
        }

        /// <summary>
        /// Mirror of Dia: keeps the date of Data and takes the hour, minute and second from the
        /// value.
        /// </summary>
        public DateTime Hora
        {
            get
            {
                return Data;
            }
            set
            {
                _Hora = value;
                RefreshHora();
            }
        }

        public string ValorAsStr
        {
            get
            {
                return MioConv.ToStr(Valor);
            }
        }

        /// <summary>
        /// Negated for users, so a stored -50 shows as 50.
        /// </summary>
        public string ValorUserAsStr
        {
            get
            {
                return MioConv.ToStr(-Valor);
            }
        }

        /// <summary>
        /// Only negative values show here; for example, Valor -50 gives "50" here and "" in Debito,
        /// and zero shows in neither.
        /// </summary>
        public string Credito
        {
            get
            {
                if (Valor < 0)
                    return MioConv.ToStr(-Valor);
                return "";
            }
        }

        public string Debito
        {
            get
            {
                if (Valor >0)
                    return MioConv.ToStr(Valor);
                return "";
            }
        }

        public decimal Saldo
        {
            get
            {
                return _saldo;
            }
        }

        public string SaldoAsStr
        {
            get
            {
                return MioConv.ToStr(Saldo);
            }
        }

        public string SaldoUserAsStr
        {
            get
            {
                return MioConv.ToStr(-Saldo);
            }
        }

        internal void SetSaldo(decimal saldo)
        {
            _saldo = saldo;
        }


        #region FechoCaixa
        /// <summary>
        /// Loaded once with FechoCaixa.Select; the setter only writes refFechoCaixa, whose override
        /// clears the cache.
        /// </summary>
        public FechoCaixa FechoCaixa
        {
            get
            {
                if (_fechoCaixa == null)
                    _fechoCaixa = FechoCaixa.Select(Database,refFechoCaixa);
                return _fechoCaixa;
            }
            set
            {
                if (value == null)
                    refFechoCaixa = 0;
                else
                    refFechoCaixa = value.FechoCaixaID;
            }
        }

        public override long refFechoCaixa
        {
            get
            {
                return base.refFechoCaixa;
            }
            set
            {
                base.refFechoCaixa = value;
                _fechoCaixa = null;
            }
        }

        #endregion FechoCaixa

        public new PlanoCC Clone()
        {
            return (PlanoCC)this.MemberwiseClone();
        }

        /// <summary>
        /// Identity is PlanoCCID alone.
        /// </summary>
        public bool Equals(PlanoCC lanc)
        {
            if (lanc == null)
                return false;
            return lanc.PlanoCCID == this.PlanoCCID;
        }

        #region TBase Members

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.PlanoNull:
                    return MioResources.Tem_de_indicar_uma_conta;
                case Errors.DocumentoNotNull:
                    return MioResources.LancamentoCriadoIntegracaoDoc;
                case Errors.CaixaFechado:
                    return MioResources.CaixaFechado;
                case Errors.DescricaoNull:
                    return MioResources.É_necessário_preencher_a_descricao;
                case Errors.ContaSubstituida:
                    return MioResources.Nao_pode_movimentar_contas_substituidas;
                case Errors.MesFechado:
                    return MioResources.O_mes_ja_se_encontra_fechado;
                default:
                    return "";
            }
        }

        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }

        #region Update

        /// <summary>
        /// The checks run in order, and each only while no error is set: closed month, missing
        /// account, entry already in a cash closing, empty description, then a substituted account.
        /// The account is loaded only after refPlano is known to be nonzero.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if (NoError && (bool)Sige3AppBase.Database.PropertiesProvider.MesFechado(Data))
                Error = Errors.MesFechado;
            if (NoError && refPlano == 0)
                Error = Errors.PlanoNull;            
            if (NoError && refFechoCaixa != 0)
                Error = Errors.CaixaFechado;
            if (NoError && string.IsNullOrEmpty(Descricao))
                Error = Errors.DescricaoNull;
            if (NoError && Plano.Substituida)
                Error = Errors.ContaSubstituida;
            return NoError;
        }

        #endregion Update

        #region Delete

        /// <summary>
        /// Entries created from a document, or already included in a cash closing, cannot be
        /// deleted.
        /// </summary>
        public override bool CanDelete()
        {
            Error = Errors.none;
            if (NoError && refDocumento != 0)
                Error = Errors.DocumentoNotNull;
            if (NoError && refFechoCaixa != 0)
                Error = Errors.CaixaFechado;
            return NoError;
        }

        #endregion Delete
        #endregion TBase Members

        #region IDBListEntity Members

        public override IDBEntityListBase GetListInstance()
        {
            return new PlanoCCList(Database);
        }

        #endregion

        #region Nome a apresentar

        public override string DisplayName
        {
            get
            {
                return Descricao;
            }
        }
        #endregion

        /// <summary>
        /// Fills Mes from Data only while it is still -1. Once set, Mes is not recalculated, so an
        /// entry whose Data is later moved to another month keeps its old Mes.
        /// </summary>
        public override long Insert()
        {
            if (Mes == -1)
                Mes = Data.Month;
            return base.Insert();
        }

        /// <summary>
        /// Same Mes rule as Insert.
        /// </summary>
        public override bool Update()
        {
            if (Mes == -1)
                Mes = Data.Month;
            return base.Update();
        }

        /// <summary>
        /// Same Mes rule as Insert, for a direct row write.
        /// </summary>
        public override bool UpdateRow()
        {
            if (Mes == -1)
                Mes = Data.Month;
            return base.UpdateRow();
        }
    }
}
