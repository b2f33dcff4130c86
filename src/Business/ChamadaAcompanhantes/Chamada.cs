/*
 * Models a request to collect an accompanied user through a companion, checks it before it is
 * stored, and lists requests by state. Insert runs CanInsert, whose checks stop at the first
 * failure and leave the reason in Error for ErrorMsg to turn into text. Those checks read the
 * accompanied user, the companion's authorisation record, the open calls, the last access and the
 * access rules through lookups that cache their results in fields. RegistarSaida closes a call by
 * stamping the exit time and a non-zero Finalizado. That takes it out of the ChamadaList queries
 * for Finalizado 0, which both CanInsert and GetByPostoActivas use.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.ControloAcessos;
using System.Linq;
using QuabeLor.Business.Acessos.Acompanhados;
using QuabeLor.Strings;
namespace QuabeLor.Business.ChamadaAcompanhantes
{
    //----------------------------------------------------------------------
    /// <summary>
    /// Entity instance for tblChamadaAcompanhantes.
    /// </summary>
    public class Chamada : tblChamadaAcompanhantes
    {
        /// <summary>
        /// The three properties below fill these fields on first read. They are not cleared when
        /// refAcompanhado, refAcompanhante or refAcessoPonto change, so set those refs before
        /// reading the properties.
        /// </summary>
        Utilizador _acompanhado;
        Utilizador _acompanhante;
        AcessoPonto _acessoPonto;

        /// <summary>
        /// Forwards to the base ID, so code typed against Chamada reads and writes the same stored
        /// key.
        /// </summary>
        public new long ID
        {
            get { return base.ID; }
            set { base.ID = value; }
        }
        public override string DisplayName
        {
            get { return ""; }
        }
        public Utilizador Acompanhado
        {
            get
            {
                // A null lookup result is not cached, so a missing user is looked up again on
                // every read.
                if (_acompanhado != null) return _acompanhado;
                _acompanhado = Utilizador.GetByID(refAcompanhado);
                return _acompanhado;
            }
        }
        public Utilizador Acompanhante
        {
            get
            {
                if (_acompanhante != null) return _acompanhante;
                _acompanhante = Utilizador.GetByID(refAcompanhante);
                return _acompanhante;
            }
        }
        public AcessoPonto AcessoPonto
        {
            get
            {
                if (_acessoPonto != null) return _acessoPonto;
                // Loads from the application-wide Sige3AppBase.Database, not from the Database
                // this entity was built with.
                _acessoPonto = AcessoPonto.Select(Sige3AppBase.Database, refAcessoPonto);
                return _acessoPonto;
            }
        }

        private AcessosAcompanhados _acessosAcompanhados;
        public AcessosAcompanhados AcessosAcompanhados
        {
            get
            {
                if(_acessosAcompanhados != null) return _acessosAcompanhados;
                // Loads the companion's authorisation records and keeps the first whose
                // accompanied user equals refAcompanhado. The result is null when none matches,
                // and CanInsert reports that as SemAcompanhado.
                _acessosAcompanhados = AcessosAcompanhadosList.GetByUser(Acompanhante).Find(p => p.refUtilizadorAcompanhado == refAcompanhado);
                return _acessosAcompanhados;
            }
        }

        /// <summary>
        /// Left at none (0) by default, so NoError is true until a Can* method records a failure.
        /// </summary>
        public Errors Error;
        public override bool NoError
        {
            get { return (Error == Errors.none); }
        }
        #region Methods -------------------------------------------------------
        public override bool CanDelete()
        {
            // There is no delete rule; this only resets Error so that NoError holds.
            Error = Errors.none;

            return (NoError);
        }
        //----------------------------------------------------------------------
        public override bool CanUpdate()
        {
            // There is no update rule either; Error is only reset.
            Error = Errors.none;


            return (NoError);
        }
        //----------------------------------------------------------------------
        public bool CanInsert()
        {
           // Each check runs only while NoError holds, so Error keeps the first failure in this
           // order. For example, an expired authorisation for a user who also has an open call
           // reports ValidadeExpirada, not ChamadaAtiva.
           Error = Errors.none;
            if (NoError && !(refAcompanhante > 0)) Error = Errors.AcompanhanteInvalido;
            // A companion with no authorisation record for this pupil is reported as having no
            // accompanied pupil.
            if (NoError && AcessosAcompanhados == null) Error = Errors.SemAcompanhado;
            // Reached only after the lookup above found a record. A DataValidade even slightly
            // earlier than Sige3AppBase.Now fails.
            if (NoError && (AcessosAcompanhados.DataValidade < Sige3AppBase.Now)) Error = Errors.ValidadeExpirada;
            if (NoError && !(refAcompanhado > 0)) Error = Errors.SemAcompanhado;
            // The accompanied user's school-year record must have SaidaAcompanhado switched on.
            if (NoError && !Acompanhado.UtilizadorAnoLectivo.SaidaAcompanhado) Error = Errors.AcompanhadoSemRegra;
            // The last three checks each query the database.
            if (NoError && ChamadaAtiva()) Error = Errors.ChamadaAtiva;
            if (NoError && UtilizadorFora()) Error = Errors.UtilizadorFora;
            if (NoError && !AcessoPontoValido(refAcessoPonto)) Error = Errors.AcessoPontoInvalido;
            return (NoError);
        }
        //----------------------------------------------------------------------
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        //----------------------------------------------------------------------
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.AcompanhanteInvalido: return "Acompanhante inválido.";
                case Errors.ValidadeExpirada: return "Validade do acompanhante expirada.";
                case Errors.SemAcompanhado: return MioResources.Nao_existem_acompanhantes_acompanhados_para_este_cartao; 
                case Errors.AcompanhadoSemRegra: return "Acompanhado não tem 'Saída Acompanhada' activa.";
                // The user's name is fetched again by refAcompanhado here instead of reusing the
                // cached Acompanhado.
                case Errors.ChamadaAtiva: return "Já existe uma chamada activa para o utilizador " + Utilizador.GetByID(refAcompanhado).Nome + ".";
                case Errors.UtilizadorFora: return "O utlizador " + Utilizador.GetByID(refAcompanhado).Nome + " já deu saída.";
                case Errors.AcessoPontoInvalido: return "Este ponto de acesso não é válido para o utilizador " + Utilizador.GetByID(refAcompanhado).Nome + ".";
                case Errors.ChamadaFinalizada: return "Esta chamada já foi finalizada.";
            }
            // Errors.none, and any value without a case, give an empty string.
            return "";
        }
        //----------------------------------------------------------------------
        internal bool AcessoPontoValido(long pontoid)
        {
            // Scans every rule of the accompanied user and every access point in each rule, and
            // returns true on the first ID match. A user with no rules, or with no matching point,
            // gives false.
            foreach (AcessoRegra regra in Utilizador.GetByID(refAcompanhado).Regras)
            {
                foreach (AcessoPonto pontos in regra.AcessoPontos)
                {
                    if (pontos.ID == pontoid) return true;
                }
            }
            return false;
        }
        //----------------------------------------------------------------------
        private bool ChamadaAtiva()
        {
            // Loads every call with Finalizado 0, across all access points, and checks whether one
            // belongs to the same accompanied user. A call closed by RegistarSaida with a non-zero
            // type no longer counts.
            ChamadaList chamadaactiva = new ChamadaList(Sige3AppBase.Database);
            chamadaactiva.SelectAllNotEntregue();
            return chamadaactiva.Exists(p => p.refAcompanhado == refAcompanhado);
        }
        //----------------------------------------------------------------------
        private bool UtilizadorFora()
        {
            // Returns true only when the last access was a SaidaByAcompanhado exit on today's
            // date. An exit of that kind yesterday, or any other access type today, gives false
            // and lets the call proceed.
            if (Acompanhado.Acessos.LastAcesso != null)
                if (Acompanhado.Acessos.LastAcesso.Tipo == Types.Enums2.AccessTypes.SaidaByAcompanhado)
                    if (Acompanhado.Acessos.LastAcesso.Data.Date == Sige3AppBase.Now.Date)
                        return true;
            return false;
        }
        //----------------------------------------------------------------------
        protected override void SpNames(string TypeName)
        {
            // Names of the stored procedures the base entity calls for each operation.
            this.InsertSP = "tblChamadaAcompanhantes_Insert";
            this.UpdateSP = "tblChamadaAcompanhantes_Update";
            this.DeleteSP = "tblChamadaAcompanhantes_Delete";
            this.LoadSP = "tblChamadaAcompanhantes_Select";
            this.LoadIncludingDeletesSP = "tblChamadaAcompanhantes_SelectIncludingDeleteds";
        }
        //----------------------------------------------------------------------
        public override bool Select(long ID)
        {
            return base.Select(ID);
        }
        //----------------------------------------------------------------------
        public override IDBEntityListBase GetListInstance()
        {
            return new ChamadaList(Database);
        }
        //----------------------------------------------------------------------
        public override long Insert()
        {
            // Returns 0 without writing anything when validation fails; the reason is then in
            // Error and ErrorMsg.
            if (!CanInsert()) return 0;
            return base.Insert();
        }
        //----------------------------------------------------------------------
        public Chamada(Sige3Database db)
            : base(db)
        {
            this.deleted = Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;

            refAcompanhado = 0;
            refAcompanhante = 0;
            // Convert.ToDateTime(string) parses with the current culture, so both initial dates
            // depend on the machine's date format.
            DataChamada = Convert.ToDateTime("1/1/1800");
            DataSaida = Convert.ToDateTime("1/1/1800");
            // Finalizado 0 marks the call as open for SelectAllNotEntregue and GetByPostoActivas.
            Finalizado = 0;
        }
        //----------------------------------------------------------------------
        public Config.RedeSIGE.Postos.PostoList GetToPostoDestino()
        {
            return Config.RedeSIGE.Postos.PostoList.GetPostoDestinoByUtilizador(refAcompanhado);
        }
        //----------------------------------------------------------------------
        public static Chamada GetByID(Sige3Database db, long p)
        {
            Chamada chamada = new Chamada(db);
            // Returns null when no row has that ID.
            if (chamada.Select(p)) return chamada;
            return null;
        }
        //----------------------------------------------------------------------
        public void RegistarSaida(int tipofim = 1, long utilizadorAcessoID = 0)
        {
            // Stamps the exit with Sige3AppBase.Now and saves at once. tipofim defaults to 1, and
            // any non-zero value removes the call from the open-call queries; passing 0 leaves it
            // open.
            DataSaida = Sige3AppBase.Now;
            Finalizado = tipofim;
            refUtilizadorAcesso = utilizadorAcessoID;
            Update();
        }
        //------------------------------------------
        public enum Errors
        {
            /// <summary>
            /// Values count from 0 in declaration order, as the trailing notes record. Because none
            /// is 0, it is the default value of Error.
            /// </summary>
            none,//0
            AcompanhanteInvalido,
            ValidadeExpirada,//2
            SemAcompanhado,//3
            AcompanhadoSemRegra,//4
            ChamadaAtiva,//5
            UtilizadorFora,//6
            AcessoPontoInvalido,//7
            ChamadaFinalizada//8
        }
        #endregion
    }
}
namespace QuabeLor.Business.ChamadaAcompanhantes
{

    //----------------------------------------------------------------------
    /// <summary>
    /// List of Chamada
    /// </summary>
    public class ChamadaList : tblChamadaAcompanhantesList<Chamada>, IGetUpdates<Chamada>, IDbList<Chamada>
    {
        #region Constructors --------------------------------------------------
        public ChamadaList(Sige3Database db): base(db)
        {
        }
        #endregion

        #region Methods -------------------------------------------------------
        /// <summary>
        /// The base list calls this to build each row it loads.
        /// </summary>
        protected override Chamada CreateItem(Sige3Database database)
        {
            return new Chamada(database);
        }
        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }
        /// <summary>
        /// Builds a new list of the current items on each read, so changes to the result do not
        /// affect this list.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> L = new List<object>();
            for (int i = 0; i < this.Count; i++)
                L.Add(this[i]);
            return L;
        }
        public Chamada CreateItemInstance()
        {
            return new Chamada(Database);
        }
        //----------------------------------------------------------------------//----------------------------------------------------------------------
        public new ChamadaList Clone()
        {
            // This is a shallow copy, so the clone's fields refer to the same objects as this
            // list.
            return (ChamadaList)MemberwiseClone();
        }
        //----------------------------------------------------------------------
        public bool Contains(Chamada item)
        {
            // Matching is by ID, through IndexOf, rather than by reference.
            return (IndexOf(item) != -1);
        }
        public new void SelectAll()
        {
            base.SelectAll();
        }
        public int IndexOf(Chamada escalao)
        {
            // A null item gives -1 instead of throwing.
            if (escalao == null) return -1;
            return IndexOfID(escalao.ID);
        }
        public int IndexOfID(long ID)
        {
            int Result = -1;
            // A linear scan that stops at the first row with that ID; the result is -1 when no row
            // matches.
            for (int i = 0; (i < this.Count) && (Result == -1); i++)
                if (this[i].ID == ID)
                    Result = i;
            return Result;
        }
        //----------------------------------------------------------------------
        public static ChamadaList SelectAll(Sige3Database db)
        {
            ChamadaList Result = new ChamadaList(db);
            Result.SelectAll();
            return Result;
        }
        //----------------------------------------------------------------------
        public new void GetUpdates(DateTime LastLoad)
        {
            base.GetUpdates(LastLoad);
        }
        //----------------------------------------------------------------------
        public static ChamadaList GetAll()
        {
            return SelectAll(Sige3AppBase.Database);
        }

        public void SelectAllNotEntregue()
        {
            // "Not delivered" here means Finalizado is 0.
            SelectRowByFinalizado(0);
        }
        //----------------------------------------------------------------------
        public static ChamadaList GetByPostoActivas(long p)
        {
            ChamadaList lista = new ChamadaList(Sige3AppBase.Database);
            // Selects the open calls (Finalizado 0) for access point p.
            lista.SelectRowByFinalizadoPosto(0, p);
            return lista;
        }
        //----------------------------------------------------------------------
        public static Chamada GetByUtilizadorData(long p, DateTime data)
        {
            ChamadaList lista = new ChamadaList(Sige3AppBase.Database);
            lista.SelectRowByUtilizadorData(p, data);
            // Returns the first selected row, or null when none matched.
            if (lista.Count == 0) return null;
            return lista[0];
        }
        #endregion
    }
}
