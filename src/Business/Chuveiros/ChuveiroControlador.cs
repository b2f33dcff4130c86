/*
 * Handles a ChuveiroControlador: it checks that a description is present and lazily resolves its
 * gateway, its document series and its attached Chuveiro rows. It also runs the purchase of a
 * program for a user. CanBuy checks balance, document validity and integration without saving
 * anything. Buy builds the same one-line sales document, then inserts and integrates it inside a
 * transaction that it commits or rolls back only if it opened it. Both use the first item of the
 * program list and switch to the default entity first. Both also clear the user's Conta before
 * building the document.
 */
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using System;

namespace QuabeLor.Business.Chuveiros
{
    public class ChuveiroControlador : QuabeLor.Data.Sige3.tblChuveiroControlador
    {
        public enum Errors
        {
            none,
            NomeNull,

        }
        public Errors Error;


        //objectos relacionados
        private ChuveiroGateWay _GateWay;

        /// <summary>
        /// Cached document series. The refTipoDocumentoSerie setter clears it, so it is fetched
        /// again after the reference changes.
        /// </summary>
        private TipoDocumentoSerie _serie;

        private ChuveiroList _Chuveiros;
        /// <summary>
        /// Cache for EnderecoAsHex; an empty string means it hasn't been computed yet.
        /// </summary>
        private string _enderecoasHex="";

        //construtor
        public ChuveiroControlador(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            deleted = QuabeLor.Data.Deleteds.NotDeleted;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0; PC = 0;
            Descricao = "";
        }


        //mètodos
        public string EnderecoAsHex
        {
            get 
            {
                // Computed once from Endereco by removing dots, e.g. "0A.1B.2C" becomes "0A1B2C".
                // The cached value stays even if Endereco changes afterwards. An Endereco that
                // yields an empty result leaves the cache empty, so it is recomputed on each read.
                if (_enderecoasHex!="")
                    return _enderecoasHex;
                else
                {
                    _enderecoasHex = Endereco.Replace(".", "");
                    return _enderecoasHex;
                }
            }
        }
        public ChuveiroGateWay GateWay
        {
            get
            {
                if (_GateWay != null)
                    return _GateWay;
                else
                {
                    // Looked up through the application-wide database rather than this.Database. A
                    // null result isn't kept, so a missing gateway is queried again on every read.
                    _GateWay = ChuveiroGateWay.Select(Sige3AppBase.Database,refChuveiroGateWay);
                    return _GateWay;
                }
            }
        }
        /// <summary>
        /// Reads go through the cache in GetSerie. Writes store only the series ID, via the
        /// overridden refTipoDocumentoSerie setter, which also drops the cache.
        /// </summary>
        public TipoDocumentoSerie Serie { get { return GetSerie(); } set { SetSerie(value); } }

        TipoDocumentoSerie GetSerie()
        {
            if (_serie != null)
                return _serie;
            else
            {
                // A null result isn't kept, so a missing series is fetched again on each read.
                _serie = TipoDocumentoSerie.GetByID2(this.refTipoDocumentoSerie);
                return _serie;
            }

        }
        void SetSerie(TipoDocumentoSerie value)
        {
            // Null clears the link by storing 0.
            if (value == null)
                refTipoDocumentoSerie = 0;
            else
                refTipoDocumentoSerie = value.TipoDocumentoSerieID;

        }
        

        public override long refTipoDocumentoSerie
        {
            get { return base.refTipoDocumentoSerie; }
            set
            {
                base.refTipoDocumentoSerie = value;
                // Dropping the cache here keeps Serie consistent with the stored ID, whether the
                // ID is set directly or through SetSerie.
                _serie = null;
            }
        }

        public ChuveiroControlador Clone()
        {
            // Shallow copy: the cached gateway, series and Chuveiro list are shared with the
            // original.
            return (ChuveiroControlador)this.MemberwiseClone();
        }
        public bool Equals(ChuveiroControlador ChuveiroControlador)
        {
            if (ChuveiroControlador == null)
                return false;
            else
                return ChuveiroControlador.ID == ID;
        }
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeNull:
                    return MioResources.A_descriçao_nao_pode_ser_vazia;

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

        public override bool CanUpdate()
        {
            // Error is reset first so an earlier failure doesn't carry over. A null or empty
            // Descricao then sets NomeNull, whose text comes from MioResources.
            Error = Errors.none;

            //verifica se há nome ...
            if (this.NoError && string.IsNullOrEmpty(this.Descricao))
                Error = Errors.NomeNull;



            return (Error == Errors.none);
        }

        public override bool CanDelete()
        {
            Error = Errors.none;

            return (Error == Errors.none);
        }

        public static ChuveiroControlador Select(QuabeLor.Data.Sige3.Sige3Database db, long ID)
        {
            if (db == null)
                db = QuabeLor.Sige3.Business.Sige3AppBase.Database;

            ChuveiroControlador ChuveiroControlador = new ChuveiroControlador(db);
            // A null db uses the application-wide database. Returns null when no row has that ID.
            if (!ChuveiroControlador.Select(ID))
                return null;
            else
                return ChuveiroControlador;
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new ChuveiroControladorList(this.Database);
        }

        // propriedades virtuais e calculated
        public override string DisplayName
        {
            get
            {
                return Descricao;
            }

        }



        //------------- Chuveiros

        public ChuveiroList Chuveiros
        {
            get
            {
                if (_Chuveiros != null)
                    return _Chuveiros;

                // Loaded by this controller's ID and kept until RefreshChuveiros clears it, so
                // code that adds or removes Chuveiro rows must call that to see the change.
                _Chuveiros = new ChuveiroList(Database);
                _Chuveiros.SelectByrefChuveiroControlador(ID);
                return _Chuveiros;
            }
        }

        public void RefreshChuveiros()
        {
            _Chuveiros = null;
        }

        public string Buy(QuabeLor.Business.Utilizadores.Utilizador currentUser, Chuveiro c, ChuveiroProgramaList programas)
        {
            // Needs a user, a non-null Chuveiro and a program list whose first item is non-null;
            // otherwise it returns "Sem programa". The list itself must not be null, and only
            // programas[0] is bought.
            if (currentUser != null && c != null && programas.Count > 0 && programas[0] != null)
            {
                // Both steps come before any document is built, as in CanBuy, so the check and the
                // purchase run under the same entity.
                Sige3AppBase.MudarEntidade(MioApplication.SIGE.Sistema.Params.EntidadePorDefeito);
                currentUser.Conta = null;

                //Compra o produto
                bool isMainTransaction = !Sige3AppBase.Database.IsInTransaction;
                // A transaction is opened only if none is active, and isMainTransaction records
                // that. The commit and rollback calls below act only when it is true, so inside a
                // caller's transaction the caller decides the outcome.
                Sige3AppBase.Database.StartTransactionIfStartedByMe(isMainTransaction);
                QuabeLor.Business.Documentos.Documento doc;

                try
                {

                    //cria compra
                    doc = new QuabeLor.Business.Documentos.Documento(Sige3AppBase.Database);
                    doc.FillUtilizador(this.Serie, Sige3AppBase.Now, currentUser.Conta);
                    // One line with quantity 1 for the first program's Produto, priced for this
                    // user and their refUtilizadorClasse.
                    doc.Linhas.AddNormal(programas[0].Produto, 1, programas[0].Produto.GetPrecoProduto(null, currentUser,currentUser!=null ? currentUser.refUtilizadorClasse : 0));
                    // Insert and integration happen in one call. Success commits and returns an
                    // empty string; failure rolls back and returns the result's message.
                    QuabeLor.Business.Documentos.InsertAndIntegrateResult R = doc.InsertAndIntegrate(false, null, null);
                    if (R.IsOk())
                    {
                        Sige3AppBase.Database.CommitIfStartedByMe(isMainTransaction);
                        return "";

                    }
                    else
                    {
                        Sige3AppBase.Database.RollbackIfStartedByMe(isMainTransaction);
                        return R.GetErrorMessage();
                    }
                }
                catch (Exception ex)
                {
                    // An exception rolls back (if Buy opened the transaction) and comes back as
                    // its message rather than being rethrown, so only an empty string means
                    // success.
                    Sige3AppBase.Database.RollbackIfStartedByMe(isMainTransaction);
                    return ex.Message;
                }
            }
            else
                return "Sem programa";

        }

        /// <summary>
        /// Dry run of Buy: nothing is inserted and no transaction is opened. Returns "" when the
        /// purchase would pass, "SemSaldo" for a short balance, "Sem programa" for missing input,
        /// or a validation or integration message.
        /// </summary>
        public string CanBuy(QuabeLor.Business.Utilizadores.Utilizador currentUser, ChuveiroProgramaList programas)
        {
            if (currentUser != null && programas.Count > 0 && programas[0] != null )
            {
                Sige3AppBase.MudarEntidade(MioApplication.SIGE.Sistema.Params.EntidadePorDefeito);
                currentUser.Conta = null;


                QuabeLor.Business.Produtos.PrecoProduto pp = programas[0].Produto.GetPrecoProduto(null, currentUser, currentUser != null ? currentUser.refUtilizadorClasse : 0);

                // Compares SaldoInv with TotalComIVa. For example, a balance of 2.00 against a
                // price of 2.50 gives "SemSaldo", while an equal balance passes.
                if (currentUser.Conta.SaldoInv < pp.TotalComIVa)
                    return "SemSaldo";
                else
                {


                    QuabeLor.Business.Documentos.Documento doc;

                    //cria compra
                    doc = new QuabeLor.Business.Documentos.Documento(Sige3AppBase.Database);
                    doc.FillUtilizador(this.Serie, Sige3AppBase.Now, currentUser.Conta);
                    doc.Linhas.AddNormal(programas[0].Produto, 1, pp);

                    // Validation runs on the unsaved document, and its own message is returned on
                    // failure.
                    if (!doc.CanUpdate())
                        return doc.ErrorMsg();

                    QuabeLor.Business.Documentos.Integracoes.Integracao  integ = new QuabeLor.Business.Documentos.Integracoes.Integracao(doc);
                    // Integration is only checked here, not carried out.
                    QuabeLor.Business.Documentos.Integracoes.IntegracaoResult ir = integ.CanIntegrar(true, null);
                    if (ir.IsOk())
                        return "";
                    else
                        return ir.ErrorMsg;

                }
            }
            else
                return "Sem programa";

        }

    
    }

}
