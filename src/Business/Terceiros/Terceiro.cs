/*
 * Represents a third party, either a client or a supplier, stored as a row of the base table, and
 * adds validation, lazy loading of related records and creation helpers. Related objects are
 * loaded on first access and cached in private fields: payment condition, account, dependents,
 * open documents, ATM reference, direct-debit user and IBAN entity. The setters of
 * refCondicaoPagamento and refPlano clear their caches so the next read reloads. CanUpdate and
 * CanDelete record only the first failing check in Error, and ErrorMsg turns that into a resource
 * text. The static factories build a third party from a Utilizador, and PagarByMultibanco settles
 * open documents with one receipt inside a transaction.
 */
namespace QuabeLor.Business.Terceiros
{
    using QuabeLor.ActivityLogs;
    using QuabeLor.Business.Documentos;
    using QuabeLor.Business.Multibanco;
    using QuabeLor.Business.Planos;
    using QuabeLor.Business.Terceiros.CondicoesPagamentos;
    using QuabeLor.Business.Utilizadores;
    using QuabeLor.Data;
    using QuabeLor.DebitosDirectos.Data;
    using QuabeLor.Sige3.Business;
    using QuabeLor.Strings;
    using QuabeLor.Types;
    using System;
    using QuabeLor.Types.Enums2;

    /// <summary>
    /// Lists, by property name, the fields this type marks as personal information; OFuscar
    /// overwrites only some of them.
    /// </summary>
    [PersonalInfo(new string[] { "Codigo", "Nome", "Morada", "NIF", "Telefone", "email", "CodigoPostal", "Localidade", "Pais", "Estado", "ReferenciaMB" })]
    public class Terceiro : QuabeLor.Data.Sige3.tblTerceiro, ItblTerceiro, IDBEntityBase, IParsable, IWebObject, IDBList
    {
        // Caches for related objects, each null until its getter first loads it. A getter that
        // finds no row leaves or stores null, so it queries again on the next access.
        private QuabeLor.DebitosDirectos.Data.DDUtilizador _DDutilizador;
        private QuabeLor.Sige3.Terceiros.TerceiroBusiness _business;
        private CondicaoPagamento _condicaoPagamento;
        private QuabeLor.Business.Utilizadores.UtilizadorList _dependentesAlunos;
        private QuabeLor.Business.Utilizadores.UtilizadorList _dependentes;
        private Plano _conta;
        private QuabeLor.Business.Documentos.DocumentoList _documentosEmAberto;
        private QuabeLor.Business.Documentos.DocumentoList _documentosEmAbertoExcludingEstornos; 
        private MBReferencia _Referencia;
        private QuabeLor.Business.Documentos.ModoPagamento _ModoPagamentoPorDefeito;
        
        // Reset to none at the start of CanUpdate and CanDelete and set by their first failing
        // check; NoError and ErrorMsg() read it.
        public Errors Error;
        // Written only by GetPorPagar, so PorPagar stays 0 until that method has run on this
        // instance.
        private decimal _PorPagar;
        private IbanEntidade _IbanEntidade;

        // Outside the Lisboa region a NIF change is always allowed. In Lisboa the stored row is
        // refused only when all of these hold: the stored NIF differs from the current one, it is
        // non-empty and not the fixed value, the client has at least one document, and the current
        // Tipo is Cliente. A record with no stored row passes.
        private bool PodeAlterarNif()
        {
            if (QuabeLor.Business.Licences.Licenca.Regiao != Regioes.Lisboa) return true;

            // Reads the database copy because this instance already holds the edited NIF, so
            // comparing against itself would never detect a change.
            Terceiro dbT = GetByID(ID);
            if (dbT == null) return true;

            //NIF não pode ser alterado quando tenta escolher um cliente valido, que não seja cliente geral
            if (dbT.NIF != NIF
                && !String.IsNullOrEmpty(dbT.NIF)
                && dbT.NIF != "999999999"
                && (int)Sige3AppBase.Database.PropertiesProvider.Documento_CountByClient(ID) != 0
                && (Tipo == TerceiroTipos.Cliente))
                return false;


            return true;
        }
        
        // Starts with empty Nome and Codigo and zero payment-condition and account references, so
        // CanUpdate fails on those until they are filled.
        public Terceiro(QuabeLor.Data.Sige3.Sige3Database db): base(db)
        {
            this.deleted = QuabeLor.Data.Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
            this.Codigo = "";
            this.Nome = "";
            this.Morada = "";
            this.NIF = "";
            this.Telefone = "";
            this.email = "";
            this.Tipo = TerceiroTipos.Cliente;
            this.refCondicaoPagamento = 0;
            this.refPlano = 0;
        }

        public bool ProcessaMB
        {
            get
            {
                // True whenever an ATM reference string is present; an empty string counts as
                // none.
                return (!string.IsNullOrEmpty(ReferenciaMB));
            }
        }

        public DDUtilizador DDUtilizador
        {
            get
            {
                if (_DDutilizador != null)
                    return _DDutilizador;
                // Looks the user up by TerceiroID. A null result is cached as null, which means
                // the lookup repeats on each access.
                _DDutilizador = DDUtilizador.GetByTerceiroID(Sige3AppBase.Database, TerceiroID);
                return _DDutilizador;
            }
        }

        // Builds the business helper on the first call, bound to this instance, and reuses it
        // afterwards.
        public TerceiroBusinessBase GetBusiness()
        {
            if (_business == null)
                _business = new QuabeLor.Sige3.Terceiros.TerceiroBusiness(this);
            return _business;
        }
        
        #region Propriedades
        // Hides the base ID so that reads and writes go to TerceiroID.
        public new long ID
        {
             get { return this.TerceiroID; }
             set { this.TerceiroID = value; }
        }

        #region Tipos
        // Enum view over the integer column, with TipoAsInt exposing the raw value. The casts pass
        // any integer through unchanged, and only CanUpdate rejects values other than Cliente or
        // Fornecedor.
        public TerceiroTipos Tipo
        {
            get { return (TerceiroTipos)base.Tipo; }
            set { base.Tipo = (int)value; }
        }

        public int TipoAsInt
        {
            get { return base.Tipo; }
            set { base.Tipo = value; }
        }

        public string TipoNome
        {
            get { return this.GetTipoNome(); }
        }

        private string GetTipoNome()
        {
            // Any type other than Cliente or Fornecedor yields an empty name.
            switch (this.Tipo)
            {
                case TerceiroTipos.Cliente:
                    return MioResources.Cliente;
                case TerceiroTipos.Fornecedor:
                    return MioResources.Fornecedor;
                default:
                    return "";
            }
        }
        #endregion Tipos

        #region Estados
        // Same enum-over-integer pattern as Tipo, with EstadoAsInt giving the raw column value.
        public QuabeLor.Types.Enums.TerceiroEstados Estado
        {
            get { return (QuabeLor.Types.Enums.TerceiroEstados)base.Estado; }
            set { base.Estado = (int)value; }
        }

        public int EstadoAsInt
        {
            get { return base.Estado; }
            set { base.Estado = value;}
        }

        #endregion Estados

        #region CondicoesPAgamentos
        public CondicaoPagamento CondicaoPagamento 
        {
            get
            {
                return GetCondicaoPagamento();
            }
            set
            {
                SetCondicaoPagamento(value);
            }
        }

        // Loads by refCondicaoPagamento. When Select finds no row it returns null and leaves the
        // cache empty, so later reads query again.
        public CondicaoPagamento GetCondicaoPagamento()
        {
            if (_condicaoPagamento != null)
                return _condicaoPagamento;
            
            _condicaoPagamento = new CondicaoPagamento(this.Database);
            if (!_condicaoPagamento.Select(this.refCondicaoPagamento))
                _condicaoPagamento = null;

            return _condicaoPagamento;
        }
        // Stores only the ID. Assigning refCondicaoPagamento clears the cache, so the next read
        // reloads from the database instead of returning the passed object.
        public void SetCondicaoPagamento(CondicaoPagamento value)
        {
            if (value == null)
                refCondicaoPagamento = 0;
            else
                refCondicaoPagamento = value.CondicaoPagamentoID;
        }
        public override long refCondicaoPagamento
        {
            get { return base.refCondicaoPagamento; }
            set 
            { 
                base.refCondicaoPagamento = value;
                // Clearing here keeps the cache matching the reference whether it is changed
                // directly or through SetCondicaoPagamento.
                _condicaoPagamento = null;
            }
        }
        #endregion


        #region DependentesNotNull
        /// <summary>
        /// Retorna os dependentes válidos na altura da pesquisa
        /// </summary>
        public UtilizadorList DependentesAlunos
        {
            get { return GetDependentesAlunos(); }
        }
        
        // Selects every user linked to this third party and then filters to students. The result
        // is cached until RefreshDependentesValidos.
        public UtilizadorList GetDependentesAlunos()
        {
            if (_dependentesAlunos != null)
                return _dependentesAlunos;
            _dependentesAlunos = new UtilizadorList(this.Database);
            _dependentesAlunos.SelectByTerceiro(this);
            _dependentesAlunos.FilterAlunos();

            return _dependentesAlunos;
        }

        public void RefreshDependentesValidos()
        {
            _dependentesAlunos = null;
        }

        public UtilizadorList Dependentes
        {
            get { return GetDependentes(); }
        }
            
        // Unfiltered list of linked users. It is cached until RefreshDependentes is called or
        // CanDelete clears it to get a fresh count.
        public UtilizadorList GetDependentes()
        {
            if (_dependentes != null)
                return _dependentes;
            
            _dependentes = new UtilizadorList(this.Database);
            _dependentes.SelectByTerceiro(this);

            return _dependentes;
        }

        public void RefreshDependentes()
        {
            _dependentes = null;
        }
        #endregion

        #region Contas
        public Plano Conta 
        {
            get 
            {
                return GetConta();
            }
            set
            {
                SetConta(value);
            }
        }

        // Loads the account by refPlano; if the row is not found it returns null without caching
        // anything.
        private Plano GetConta()
        {
            if (_conta != null)
                return _conta;
            
            _conta = new Plano(this.Database);
            if (!_conta.Select(refPlano))
                _conta = null;


            return _conta;
        }
        
        // Setting refPlano clears _conta, and the later assignment then caches the passed object
        // so the next read needs no query. If the two steps were swapped, the cache would be
        // wiped.
        private void SetConta(Plano value)
        {
            if (value == null)
                refPlano = 0;
            else
                refPlano = value.PlanoID;
            
            _conta = value;
        }

        public override long refPlano 
        {
            get 
            { 
                return base.refPlano; 
            }
            set 
            { 
                base.refPlano = value;
                // Any direct change of the account reference drops the cached Plano.
                _conta = null;
            }
        }
        #endregion


        #region Documentos
        public QuabeLor.Business.Documentos.DocumentoList DocumentosEmAberto
        {
            get
            {
                return GetDocumentosEmAberto();
            }
        }
        // Cached on first read, and nothing in this class clears it, so it keeps reflecting that
        // first query for the life of the instance.
        private QuabeLor.Business.Documentos.DocumentoList GetDocumentosEmAberto()
        {
            if (_documentosEmAberto != null)
                return _documentosEmAberto;
            _documentosEmAberto = new QuabeLor.Business.Documentos.DocumentoList(this.Database);
            _documentosEmAberto.SelectAbertosByTerceiro(this);

            return _documentosEmAberto;
        }

        public QuabeLor.Business.Documentos.DocumentoList DocumentosEmAbertoExcludingEstornos
        {
            get
            {
                return GetDocumentosEmAbertoExcludingEstornos();
            }
        }
        // Separate cache from DocumentosEmAberto; it uses the selection that excludes reversals.
        private QuabeLor.Business.Documentos.DocumentoList GetDocumentosEmAbertoExcludingEstornos()
        {
            if (_documentosEmAbertoExcludingEstornos != null)
                return _documentosEmAbertoExcludingEstornos;
            _documentosEmAbertoExcludingEstornos = new QuabeLor.Business.Documentos.DocumentoList(this.Database);
            _documentosEmAbertoExcludingEstornos.SelectAbertosByTerceiroExcludingExtornos(this);

            return _documentosEmAbertoExcludingEstornos;
        }
        #endregion

        public QuabeLor.Business.Multibanco.MBReferencia MBReferencia
        {
            get
            {
                return GetMBReferenciaList();
            }
        }
        
        // Returns a single reference for this client, looked up by TerceiroID and cached; a null
        // result is looked up again next time.
        private MBReferencia GetMBReferenciaList()
        {
            if (_Referencia != null)
                return _Referencia;
            _Referencia = MBReferenciaList.SelectByCliente(this.Database, TerceiroID);
            return _Referencia;
        }

        // Enum view over the integer contract-type column, with ContratoTipoAsInt giving the raw
        // value.
        public TerceiroContratoTipos ContratoTipo
        {
            get { return (TerceiroContratoTipos)base.ContratoTipo; }
            set { base.ContratoTipo = (int)value; }
        }


        public int ContratoTipoAsInt
        {
            get { return base.ContratoTipo; }
            set { base.ContratoTipo = value; }
        }
        #endregion

        #region Métodos



        // MemberwiseClone is shallow, so both copies share the cached related objects, and a
        // copied _business stays bound to the original instance.
        public Terceiro Clone()
        {
            return (Terceiro)this.MemberwiseClone();
        }

        /// <summary>
        /// Gera um codigo para um cliente com o nº 1 mais do que o maior codigo de cliente na base de dados
        /// </summary>
        /// <returns>String novo código</returns>
        public static string GetNewCodigo()
        {
            // Example: with ClienteDigitos 5 and a highest client code of 41 the result is
            // "00042". With no code yet the result is "00001". PadLeft never truncates a longer
            // number.
            Int64 newCode = 1;
            Object max = Sige3AppBase.Database.PropertiesProvider.GetMaxCodigoCliente();
            
            if (max != null && max != DBNull.Value)
                newCode = (Int64)max + 1;

            return newCode.ToString().PadLeft(MioApplication.SIGE.Params.ClienteDigitos, '0');
        }


        // Joins street, a line break, then postal code and locality separated by a space.
        public string GetMoradaCompleta()
        {
            return Morada + Environment.NewLine + CodigoPostal + " " + Localidade;
        }

        // Uses the first dependent in list order and returns an empty string when there are none;
        // the three methods below follow the same rule for single fields.
        public string GetMoradaFromDependentes()
        {
            if (Dependentes == null || Dependentes.Count == 0)
                return "";

            return Dependentes[0].GetMoradaCompleta();
        }

        public string GetOnlyMoradaFromDependentes()
        {
            if (Dependentes == null || Dependentes.Count == 0)
                return "";

            return Dependentes[0].Morada;
        }

        public string GetOnlyCPFromDependentes()
        {
            if (Dependentes == null || Dependentes.Count == 0)
                return "";

            return Dependentes[0].CodigoPostal;
        }

        public string GetOnlyLocalidadeFromDependentes()
        {
            if (Dependentes == null || Dependentes.Count == 0)
                return "";

            return Dependentes[0].Localidade;
        }

        // Builds the code with GetCodigo from the accounting client prefix and inserts the Plano
        // at once. It does not link the Plano here, so the caller must assign it to Conta.
        public Plano CreateNewPlano()
        {
            QuabeLor.Business.Planos.Plano newPlano = new QuabeLor.Business.Planos.Plano(this.Database);
            newPlano.Codigo = GetCodigo(MioApplication.SIGE.Params.Contabilidade.ContaClientePrefix);
            newPlano.Nome = this.Nome;
            newPlano.Tipo = QuabeLor.Types.Enums2.PlanoTipos.Tercearios;
            newPlano.Insert();
            return newPlano;
        }

        public QuabeLor.Business.Documentos.ModoPagamento ModoPagamentoPorDefeito
        {
            get
            {
                if (_ModoPagamentoPorDefeito != null)
                    return _ModoPagamentoPorDefeito;
                // Uses the application database instead of this.Database. The object is cached
                // whatever Select returns, so unlike Conta this property does not return null.
                _ModoPagamentoPorDefeito = new QuabeLor.Business.Documentos.ModoPagamento(Sige3AppBase.Database);
                _ModoPagamentoPorDefeito.Select(refModoPagamentoPorDefeito);
                return _ModoPagamentoPorDefeito;
            }
        }
        
        // When more than one establishment exists, this workstation's establishment number is
        // appended to the prefix, so numbering runs per establishment. Example: prefix "211",
        // establishment 2, ClienteDigitos 4 and a provider result of 7 give "2112" followed by
        // "0008".
        public static string GetCodigo(string prefix)
        {           
            if (QuabeLor.Business.Entidades.EstablecimentoList.GetAll().Count > 1)
                prefix += Sige3AppBase.Info.Computer.Establecimento.Numero.ToString();
            
            object maxCode = Sige3AppBase.Database.PropertiesProvider.GetMaxCodigoByPrefix(prefix);
            string ret = "";

            // DBNull means no code exists yet for this prefix, so numbering starts at 1.
            if (maxCode != DBNull.Value)
            {
                Int64 number = (Int64)maxCode;
                number++;
                ret = prefix + number.ToString().PadLeft(MioApplication.SIGE.Params.ClienteDigitos, '0');
            }
            else
            {
                ret = prefix + "1".PadLeft(MioApplication.SIGE.Params.ClienteDigitos, '0');
            }
            return ret ;
        }

        public decimal GetTotalIRS(QuabeLor.DatePeriod period, QuabeLor.Business.Taxes.IRS.IRSTipo tipo)
        {
            return QuabeLor.Business.Taxes.IRS.IRSTotal.GetByTerceiro(this, period, tipo);
        }
        

        // Soft delete: the row is marked deleted and saved through UpdateRow, which skips the
        // Update override. It returns false with Error set when CanDelete fails.
        public override bool Delete()
        {
            if (!CanDelete())
                return false;

            deleted = QuabeLor.Data.Deleteds.Deleted;
            DeleteDependentes();
            
            return base.UpdateRow();
        }

        private void DeleteDependentes()
        {
            TerceiroDependenteList list = new TerceiroDependenteList(Database);
            for (int i = 0; i < list.Count; i++)
                list[i].Delete();
        }

        #region Error

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        // DebitoDirecto takes its text from the direct-debit user, and none or any unlisted value
        // gives an empty string.
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.MoradaNull:
                    return MioResources.Os_campos_morada_codigo_postal_e_localidade_nao_podem_ser_vazios;
                case Errors.NIFNULL:
                    return MioResources.ONIFNaoPodeSerVazio;
                case Errors.NomeNull:
                    return MioResources.O_nome_nao_pode_ser_vazio;
                case Errors.CodigoNull:
                    return MioResources.OCodigoNaoPodeSerVazio;
                case Errors.CodigoNotUnic:
                    return MioResources.JaExisteTerceiroCodigo;
                case Errors.TipoNull:
                    return MioResources.Tem_que_escolher_um_tipo;
                case Errors.CondPagNull:
                    return MioResources.Tem_que_escolher_uma_condiçao_de_pagamento;
                case Errors.PlanoNull:
                    return MioResources.Tem_de_escolher_uma_conta;
                case Errors.DependentesNotNull:
                    return MioResources.Tem_dependentes_abertos;
                case Errors.DebitoDirecto:
                    return DDUtilizador.ErrorMsg();
                case Errors.TamanhoPinErrado:
                    return MioResources.PinInvalido;
                case Errors.TamanhoNome:
                    return MioResources.TamanhoNome;
                case Errors.MovimentosNotNull:
                    return MioResources.Existem_movimentos_ao_cliente;
                case Errors.ImpossivelAlterarNif:
                    return MioResources.ImpossivelAlterarNif;
                default:
                     return "";
            }
        }

        public override bool NoError
        {
            get { return (this.Error == Errors.none); }
        }
        #endregion

        // Each check runs only while NoError holds, so Error keeps the first failure. For example,
        // an empty Nome and an empty Codigo report NomeNull. Outside Lisboa the NIF and all three
        // address parts are required, and the address parts share MoradaNull. The database checks
        // come last and run only when every earlier check passes.
        public override bool CanUpdate()
        {

            this.Error = Errors.none;

            if (QuabeLor.Business.Licences.Licenca.Regiao != Regioes.Lisboa)
            {
                if (this.NoError && String.IsNullOrEmpty(this.NIF))
                    this.Error = Errors.NIFNULL;

                if (this.NoError && String.IsNullOrEmpty(this.Morada))
                    this.Error = Errors.MoradaNull;

                if (this.NoError && String.IsNullOrEmpty(CodigoPostal))
                    this.Error = Errors.MoradaNull;

                if (this.NoError && String.IsNullOrEmpty(Localidade))
                    this.Error = Errors.MoradaNull;
            }

            if (this.NoError && String.IsNullOrEmpty(this.Nome))
                this.Error = Errors.NomeNull;

            if (this.NoError && this.Codigo.Length == 0)
                this.Error = Errors.CodigoNull;

            // A Codigo longer than 100 characters is reported with the TamanhoNome error.
            if (this.NoError && this.Codigo.Length > 100)
                this.Error = Errors.TamanhoNome;

            if (this.NoError && this.refCondicaoPagamento == 0)
                this.Error = Errors.CondPagNull;

            if (this.NoError && this.refPlano == 0)
                this.Error = Errors.PlanoNull;

            if (this.NoError && this.Tipo != TerceiroTipos.Cliente && this.Tipo != TerceiroTipos.Fornecedor)
                this.Error = Errors.TipoNull;

            // The direct-debit user is validated only when DebitoDirectoActivo is set.
            if (this.NoError && this.DebitoDirectoActivo && !DDUtilizador.CanUpdate())
                this.Error = Errors.DebitoDirecto;

            if (this.NoError && !CodigoUnico())
                this.Error = Errors.CodigoNotUnic; 

            if (NoError && !PodeAlterarNif())
                this.Error = Errors.ImpossivelAlterarNif;

            return this.NoError;
        }

        // The code counts as unique when no row has it or the first match is this record. If
        // duplicates are already stored, only that first row is compared.
        public bool CodigoUnico()
        {
            TerceiroList tList = new TerceiroList(Database);
            tList.SelectByCodigo(this.Codigo);

            return (tList.Count == 0 || tList[0].TerceiroID == this.TerceiroID);
            
        }

        // The dependents cache is cleared first so the count reflects the database now. Open
        // dependents are reported before existing movements.
        public override bool CanDelete()
        {
            _dependentes = null;
            this.Error = Errors.none;
            if (this.NoError && Dependentes.Count > 0)
                this.Error = Errors.DependentesNotNull;

            if (this.NoError && ExisteMovimentos())
                this.Error = Errors.MovimentosNotNull;
            
            return this.NoError;
        }

        private bool ExisteMovimentos()
        {
            // The provider's result is cast to bool, so it must return a boolean object.
            return (bool)Sige3AppBase.Database.PropertiesProvider.Terceiro_TemMovimentos(this.ID);
        }

        // DDUtilizador is written only after the base update succeeds. A missing refEstablecimento
        // is filled from this workstation before the row is saved.
        public override bool Update()
        {
            if (refEstablecimento == 0)
            {
                refEstablecimento = Sige3AppBase.Info.Computer.refEstablecimento;
            }

            bool ret = base.Update();

            if (ret)
                if (DebitoDirectoActivo)
                    DDUtilizador.UpdateOrInsert();

            return ret;
        }

        // Follows the same steps as Update; here success means a new ID greater than 0.
        public override long Insert()
        {
            if (refEstablecimento == 0)
            {
                refEstablecimento = Sige3AppBase.Info.Computer.refEstablecimento;
            }

            long newId = base.Insert();

            if (newId > 0)
                if (DebitoDirectoActivo)
                    DDUtilizador.UpdateOrInsert();

            return newId;
        }

        // Builds and saves a client from a user in one transaction, which is opened, committed or
        // rolled back only when TransStart says this call owns it. It takes the first payment
        // condition, inserts an account, inserts the third party and links the user as a dependent
        // with Percentagem 1. Any failed insert or exception rolls back and returns null. With no
        // payment condition the thrown exception ends in the catch.
        public static Terceiro NewFromUtilizador(bool TransStart, Utilizadores.Utilizador ut)
        {
            if (ut == null)
                return null;

            Sige3AppBase.Database.StartTransactionIfStartedByMe(TransStart);
            try
            {
                #region Obtém condição de Pagamento
                CondicaoPagamentoList condPagList = new CondicaoPagamentoList(ut.Database);
                condPagList.SelectAll();


                if (condPagList.Count == 0)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    throw new Exception();
                }
                #endregion

                #region Cria Terceiro
                Terceiro t = new Terceiro(ut.Database);
                t.Tipo = QuabeLor.Types.Enums2.TerceiroTipos.Cliente;
                t.Codigo = Terceiro.GetNewCodigo();
                // A non-empty EncEducacao is preferred over the user's own name.
                if (ut.EncEducacao != null && ut.EncEducacao.Length > 0)
                    t.Nome = ut.EncEducacao;
                else
                    t.Nome = ut.Nome;
                t.NIF = ut.NContribuinte;
                // Morada receives the full multi-line address, while CodigoPostal and Localidade
                // are left empty.
                t.Morada = ut.GetMoradaCompleta();
                t.refCondicaoPagamento = condPagList[0].CondicaoPagamentoID;
                #endregion

                #region Insere Plano
                QuabeLor.Business.Planos.Plano conta = new QuabeLor.Business.Planos.Plano(ut.Database);
                // Example: Codigo "00042" gives the account code "21100042".
                conta.Codigo = "211" + t.Codigo;
                conta.Nome = t.Nome;
                if (conta.Insert() == 0)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return null;
                }
                // Set only after the account insert, because PlanoID exists only once the account
                // is inserted.
                t.refPlano = conta.PlanoID; 
                #endregion

                #region Insere Terceiro
                if (t.Insert()== 0)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return null;
                }
                #endregion

                #region Insere Dependente
                TerceiroDependente td = new TerceiroDependente(ut.Database);
                td.Percentagem = 1;
                td.Terceiro = t;
                td.Utilizador = ut;

                if (td.Insert() == 0)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return null;
                }
                #endregion

                Sige3AppBase.Database.CommitIfStartedByMe(TransStart);

                return t;
            }
            catch
            {
                Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                return null;
            }
        }

        // Builds an unsaved third party with no transaction and no insert. refPlano stays 0, so
        // CanUpdate fails with PlanoNull until an account is set. Two calls made before any save
        // get the same Codigo.
        public static Terceiro DefaultFromUtilizador(Utilizadores.Utilizador ut)
        {
            if (ut == null)
                return null;

            try
            {
                #region Obtém condição de Pagamento
                CondicaoPagamentoList condPagList = new CondicaoPagamentoList(ut.Database);
                condPagList.SelectAll();
                #endregion

                #region Cria Terceiro gravar na Base de dados
                Terceiro t = new Terceiro(ut.Database);
                t.NIF = ut.NContribuinte;
                t.Tipo = QuabeLor.Types.Enums2.TerceiroTipos.Cliente;
                t.Codigo = Terceiro.GetNewCodigo();
                t.Nome = ut.Nome;
                t.Morada = ut.Morada;
                // Example: "1000" and "001" become "1000-001"; an empty extension still leaves a
                // trailing "-".
                t.CodigoPostal = ut.CodigoPostal + "-" + ut.CodigoPostalExtencao;
                t.Localidade = ut.Localidade;
                if (condPagList.Count > 0)
                    t.refCondicaoPagamento = condPagList[0].CondicaoPagamentoID;


                return t;
                
                #endregion
            }
            catch
            {
                return null;
            }
        }

        // Shortcut that uses the application database.
        public static Terceiro GetByID(long ID)
            {
                return GetByID(Sige3AppBase.Database, ID);
            }
        

        // Returns null when no row matches the ID.
        public static Terceiro GetByID(QuabeLor.Data.Sige3.Sige3Database Database,long ID)
        {
            Terceiro tercerio = new Terceiro(Database);
            if (!tercerio.Select(ID))
                tercerio = null;

            return tercerio;
        }

        // Returns null unless exactly one third party has the code; GetByNIF instead returns the
        // first of any matches.
        public static Terceiro GetByCodigo(String codigo)
        {
            TerceiroList lista = TerceiroList.GetByCodigo(codigo);

            if (lista.Count != 1)
                return null;
            return lista[0];
        }

        public static Terceiro GetByNIF(String nif)
        {
            TerceiroList lista = TerceiroList.GetByNif(nif);

            if (lista.Count < 1)
                return null;

            return lista[0];
        }

        // Equality depends only on TerceiroID, so two instances with the same ID are equal even if
        // their other fields differ.
        public override bool Equals(object obj)
        {

            if (obj == null || obj == DBNull.Value)
                return false;

            return (((Terceiro)obj).TerceiroID == this.TerceiroID);
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new TerceiroList(this.Database);
        }

        public override string DisplayName
        {
            get
            {
                return Nome;
            }
        }


        public decimal PorPagar
        {
            get 
            {
                return _PorPagar;
            }
        }

        // Totals the open documents through the recibo list, passing tolerancia straight on, and
        // caches the result for PorPagar.
        public decimal GetPorPagar(int tolerancia = 0)
        {
            QuabeLor.Business.Documentos.Recibos.DocumentoPorPagarList docList = new QuabeLor.Business.Documentos.Recibos.DocumentoPorPagarList();
            docList.SelectByTerceiroTotal(this.TerceiroID, tolerancia);
            _PorPagar = docList.GetTotal();

            return PorPagar;
        }

        // Uses one amount received by ATM reference to pay this third party's open documents and
        // issues a single receipt for them. Returns null and rolls back if nothing fits the
        // amount, if money is left over, or if any step fails. Only opens, commits or rolls back
        // the transaction when TransStart says this call owns it.
        internal QuabeLor.Business.Documentos.Documento PagarByMultibanco(bool TransStart ,decimal total)
        {
            // The time is read once so the series lookup and the document date use the same
            // moment.
            DateTime _Now = Sige3AppBase.Now;

            QuabeLor.Business.Documentos.Tipos.TipoDocumentoSerie serie = MioApplication.SIGE.Params.Serie.GetSerie(_Now, QuabeLor.Types.Enums.TipoConfiguracaoSerie.MoloniRecibo, null);
            // Returns before any transaction is opened, so there is nothing to roll back.
            if (serie == null)
                return null;

            Sige3AppBase.Database.StartTransactionIfStartedByMe(TransStart);

            decimal aPagar;
            aPagar = 0;
            decimal porPagar;
            porPagar = 0;
            try
            {
                // The temporary document is inserted before any receipt lines are added, and it
                // receives the series, date and third-party data.
                Documento newDoc = new QuabeLor.Business.Documentos.Documento(Sige3AppBase.Database);
                newDoc.Status = DocumentoStatus.Temporario;
                newDoc.InsertTemp();
                newDoc.FillTerceiro(serie, _Now, this);

                DocumentoMultibancoList mbList = new DocumentoMultibancoList(Sige3AppBase.Database);
                // Only rows whose estado is 1 are considered.
                mbList.SelectRowByEstado(1);

                // Each row of this third party's documents is a separate invoice paid from the one
                // amount, in list order; other third parties' rows are skipped. Example: total 100
                // against rows of 60 and 70 adds 60 to the first and 40 to the second, leaving
                // total at -30.
                for (int i = 0; i < mbList.Count; i++)
                {
                    if (mbList[i].Documento.refTerceiro != this.TerceiroID)
                        continue;
                    porPagar = mbList[i].Documento.GetPorPagar();
                    if (porPagar > decimal.Zero && total > decimal.Zero)
                    {
                        if (porPagar <= total)
                            aPagar = porPagar;
                        else
                            aPagar = total;
                        
                        newDoc.Linhas.AddRecibo(mbList[i].Documento, aPagar);
                        total = total - porPagar;
                    }
                    // Every row of this third party is set to received, including rows with
                    // nothing open or reached after total ran out. It is only kept if the
                    // transaction commits.
                    mbList[i].Estado = QuabeLor.Business.Documentos.MultibancoEstados.Recebido;
                    mbList[i].Update();
                }

                // A zero or negative remainder is accepted. Example: 100 against a single row of
                // 100 leaves 0 and goes on to integration.
                if (total > decimal.Zero)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return null;
                }
                
                
                // Saves and integrates the receipt; the transaction commits only when the result
                // reports success.
                QuabeLor.Business.Documentos.InsertAndIntegrateResult rr =  newDoc.UpdateAndIntegrate(false, null);
                if (rr.IsOk())
                {
                    Sige3AppBase.Database.CommitIfStartedByMe(TransStart);;
                    return newDoc;
                }
                else
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return null;
                }
            }
            catch
            {
                Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                return null;
            } 
        }

        // Balance of the linked account, with null or DBNull read as 0.
        internal decimal GetSaldo()
        {
            Object obj = Database.PropertiesProvider.Plano_Saldo(this.refPlano);
            if (obj == null || obj.GetType() == typeof(DBNull))
                return 0;
            return (decimal)obj;
        }
        #endregion

        #region Enums
        // none is the only value that NoError treats as valid.
        public enum Errors
        {

            none,
            CodigoNull,
            TipoNull,
            NomeNull,
            CondPagNull,
            PlanoNull,
            CodigoNotUnic,
            DependentesNotNull,
            NIFNULL,
            MoradaNull,
            DebitoDirecto,
            TamanhoPinErrado,
            TamanhoNome,
            MovimentosNotNull,
            ImpossivelAlterarNif,
        }
        #endregion

        // Loaded by refIBANEntidade from the application database and cached; a null result is
        // looked up again.
        public IbanEntidade IbanEntidade
        {
            get
            {
                if (_IbanEntidade != null)
                    return _IbanEntidade;
                _IbanEntidade = IbanEntidade.GetByID(Sige3AppBase.Database, refIBANEntidade);
                return _IbanEntidade;
            }
        }

        // Overwrites Nome, Morada, Localidade and Observacoes with ten X characters and
        // CodigoPostal with four, and sets the NIF to a fixed value. It saves through UpdateRow,
        // skipping CanUpdate. Codigo, Telefone, email, Pais, Estado and ReferenciaMB are left as
        // they were.
        public bool OFuscar()
        {
            Nome = "".PadLeft(10, 'X');
            Morada = "".PadLeft(10, 'X');
            CodigoPostal = "".PadLeft(4, 'X');
            Localidade = "".PadLeft(10, 'X');
            NIF = "999999990";
            Observacoes = "".PadLeft(10, 'X');

            return UpdateRow();
        }
    }
}
