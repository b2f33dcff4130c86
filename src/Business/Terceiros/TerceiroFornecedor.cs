/*
 * Represents a third-party record of type Fornecedor on top of the tblTerceiro row, adding
 * defaults, lookups and validation. Related records (payment condition, account plan, open
 * documents, Multibanco reference) are loaded lazily from the stored IDs and cached in private
 * fields. The refCondicaoPagamento and refPlano setters drop their cache, so the next read
 * reloads. Before saving, CanUpdate runs its checks in a fixed order and leaves the first failure
 * in Error, which ErrorMsg turns into a resource text. Delete flags the row as deleted instead of
 * removing it. The static GetBy* helpers return null when no match is found, and GetByCodigo and
 * GetByNIF also return null on several matches.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor;
using QuabeLor.Types;
using QuabeLor.Types.Enums2;
using QuabeLor.Strings;
using QuabeLor.Business;
using QuabeLor.Data;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Terceiros.CondicoesPagamentos;
using QuabeLor.Business.Planos;
using QuabeLor.Sige3.Terceiros;
using QuabeLor.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Multibanco;
using QuabeLor.Business.Documentos.Recibos;
using QuabeLor.Business.Taxes.IRS;

namespace QuabeLor.Business.Terceiros
{
    public class TerceiroFornecedor : tblTerceiro, ItblTerceiro
    {
        /// <summary>
        /// Cached business object, built on the first GetBusiness call and reused afterwards.
        /// </summary>
        TerceiroBusiness _business = null;

        public TerceiroFornecedor(Sige3Database db)
            :
            base(db)
        {
            // New records start not deleted, stamped with the current time, with user and PC 0,
            // empty texts and Tipo Fornecedor; 0 in refCondicaoPagamento and refPlano means no
            // linked record, the same value the setters store for null.
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            Codigo = "";
            Nome = "";
            Morada = "";
            NIF = "";
            Telefone = "";
            email = "";
            Tipo = TerceiroTipos.Fornecedor;
            refCondicaoPagamento = 0;
            refPlano = 0;
        }

       

/// <summary>
/// Retorna a instacncia de negócios do Terceiro
/// </summary>
/// <returns></returns>
        public TerceiroBusinessBase GetBusiness()
        {
            // The business object wraps a shallow copy taken on the first call, so later edits to
            // this instance do not reach it, and it is not rebuilt.
            if (_business == null)
                _business = new TerceiroBusiness(this.MemberwiseClone() as Terceiro);

            return _business;
        }

        #region Propriedades Acedidas Directamente

        public long ID
        {
            get
            {
                return TerceiroID;
            }
            set
            {
                TerceiroID = value;
            }
        }

        /// <summary>
        /// Tipo do Terceiro como enumerado
        /// </summary>
        public TerceiroTipos Tipo
        {
            get
            {
                return (TerceiroTipos)base.Tipo;
            }
            set
            {
                // The assigned value is ignored: through this property the type is always written
                // as Fornecedor, while TipoAsInt writes any integer.
                base.Tipo = (int)TerceiroTipos.Fornecedor;
            }
        }

        /// <summary>
        /// Tipo do Terceiro como inteiro
        /// </summary>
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

        /// <summary>
        /// Nome extenso do tipo
        /// </summary>
        public string TipoNome
        {
            get { return GetTipoNome(); }
        }

        private string GetTipoNome()
        {
            // Only Fornecedor has a display name; any other stored type gives an empty string.
            switch (Tipo)
            {
                case TerceiroTipos.Fornecedor:
                    return MioResources.Fornecedor;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Classe de Condicao de Pagamento
        /// </summary>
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

        CondicaoPagamento _condicaoPagamento = null;

        /// <summary>
        /// Obtem a classe de condição de pagamento
        /// </summary>
        /// <returns></returns>
        public CondicaoPagamento GetCondicaoPagamento()
        {
            // A cached object is returned without a query; after a failed Select the cache stays
            // null, so every later read queries the database again.
            if (_condicaoPagamento != null)
                return _condicaoPagamento;

            _condicaoPagamento = new CondicaoPagamento(base.Database);

            if (!_condicaoPagamento.Select(refCondicaoPagamento))
                _condicaoPagamento = null;

            return _condicaoPagamento;
        }

        /// <summary>
        /// Define a condicao de pagamento
        /// </summary>
        /// <param name="value"></param>
        public void SetCondicaoPagamento(CondicaoPagamento value)
        {
            // Null is stored as reference 0.
            if (value == null)
                refCondicaoPagamento = 0;
            else
                refCondicaoPagamento = value.CondicaoPagamentoID;
            // Assigned after the reference because the refCondicaoPagamento setter clears the
            // cache; in the other order the passed object would be dropped and reloaded from the
            // database on the next read.
            _condicaoPagamento = value;
        }

        public override long refCondicaoPagamento
        {
            get
            {
                return base.refCondicaoPagamento;
            }
            set
            {
                base.refCondicaoPagamento = value;
                // Any change of the reference invalidates the cached object so it cannot disagree
                // with the stored ID.
                _condicaoPagamento = null;
            }
        }

        /// <summary>
        /// Conta do Fornecedor
        /// </summary>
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

        Plano _conta = null;

        private Plano GetConta()
        {
            // Same lazy load as the payment condition: cached when found, left null and retried on
            // the next read when the Select fails.
            if (_conta != null)
                return _conta;

            _conta = new Plano(base.Database);
            if (!_conta.Select(refPlano))
                _conta = null;

            return _conta;
        }

        private void SetConta(Plano value)
        {
            if (value == null)
                refPlano = 0;
            else
                refPlano = value.PlanoID;
            // Set after refPlano for the same reason as in SetCondicaoPagamento: the refPlano
            // setter clears _conta.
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
                _conta = null;
            }
        }

        /// <summary>
        /// Documentos Em Aberto
        /// </summary>
        public DocumentoList DocumentosEmAberto
        {
            get
            {
                return GetDocumentosEmAberto();
            }
        }

        DocumentoList _documentosEmAberto = null;

        private DocumentoList GetDocumentosEmAberto()
        {
            // Once loaded, the list is kept for the lifetime of this instance; nothing in this
            // class clears it, so documents opened or settled later are not seen here.
            if (_documentosEmAberto != null)
                return _documentosEmAberto;

            _documentosEmAberto = new DocumentoList(base.Database);
            // The query receives a shallow copy of this record rather than the instance itself.
            _documentosEmAberto.SelectAbertosByTerceiro(this.MemberwiseClone() as Terceiro);
            return _documentosEmAberto;
        }

        /// <summary>
        /// Referências do fornecedor
        /// </summary>
        public MBReferencia MBReferencia
        {
            get
            {
                return GetMBReferenciaList();
            }
        }

        Multibanco.MBReferencia _Referencia = null;

        private MBReferencia GetMBReferenciaList()
        {
            // A null result is not cached, so the lookup repeats on each read until a reference is
            // found.
            if (_Referencia != null)
                return _Referencia;

            _Referencia = MBReferenciaList.SelectByCliente(base.Database, TerceiroID);
            return _Referencia;
        }

        #endregion

        #region Métodos de Apoio às Propriedades

        /// <summary>
        /// Clona o fornecedor para uma nova instancia
        /// </summary>
        /// <returns></returns>
        public TerceiroFornecedor Clone()
        {
            // Shallow copy: the clone shares the cached business object, payment condition,
            // account, document list and reference with this instance until either one assigns its
            // own.
            return (TerceiroFornecedor)this.MemberwiseClone();
        }

        public static string GetNewCodigo()
        {
            long temp = 0;
            TerceiroFornecedorList lista = new TerceiroFornecedorList(Sige3AppBase.Database);
            lista.SelectAll();
            // Takes the largest Codigo as converted by MioConv.ToInt across every row from
            // SelectAll, then adds one; for example, codes 0007 and 0012 give 12 and the result
            // 0013.
            for (int i = 0; i < lista.Count; i++)
            {
                if (MioConv.ToInt(lista[i].Codigo) > temp)
                {
                    temp = MioConv.ToInt(lista[i].Codigo);
                }
            }

            temp++;

            // Pads to at least four digits; values past 9999 keep all their digits, e.g. 12346.
            string resultado = temp.ToString("0000");

            return resultado;
        }

        /// <summary>
        /// Retorna a morada teorica composta do Terceiro
        /// </summary>
        /// <returns></returns>
        public string GetMoradaCompleta()
        {
            // Morada goes on the first line, and the postal code plus locality, separated by a
            // space, on the second.
            return Morada + Environment.NewLine + this.CodigoPostal + " " +this.Localidade;
        }

        #endregion

        #region Métodos Genéricos

        public Plano CreateNewPlano()
        {
            // Creates and inserts a new account named after the supplier, with a code from the 221
            // series; the returned Plano is stored but not linked to this record, and refPlano
            // stays unchanged.
            Plano newplano = new Plano(base.Database);
            newplano.Codigo = GetCodigo("221");
            newplano.Nome = this.Nome;
            newplano.Insert();
            return newplano;
        }

        private static string GetCodigo(string prefix)
        {
            // Highest existing code for the prefix, or DBNull when there is none; the cast below
            // needs the value to arrive as a boxed long.
            object codigo = Sige3AppBase.Database.PropertiesProvider.GetMaxCodigoByPrefix(prefix);
            string newCodigo = "";

            // With a returned value of 5 the code becomes 2216; with DBNull it becomes 2210.
            // PadLeft then adds leading zeros up to ClienteDigitos, so with 6 digits 2216 becomes
            // 002216, and longer codes stay as they are.
            if (codigo != System.DBNull.Value)
            {
                long id = (long)codigo;
                id++;
                newCodigo = prefix + id.ToString();
            }
            else
            {
                newCodigo = prefix + "0";
            }

            //Actualiza os digitos do código
            
            return newCodigo.PadLeft(MioApplication.SIGE.Params.ClienteDigitos, '0');
        }
  
        /// <summary>
        /// Total do IRS do fornecedor
        /// </summary>
        /// <param name="period"></param>
        /// <param name="tipo"></param>
        /// <returns></returns>
        public decimal GetTotalIRS(DatePeriod period, IRSTipo tipo) 
        {
            // The total is computed for a shallow copy of this record over the given period and
            // IRS type.
            return IRSTotal.GetByTerceiro(this.MemberwiseClone() as Terceiro, period, tipo);
        }
      

        #endregion

        #region Métodos Públicos Base

        //Elimina este item da tabela
        public override bool Delete()
        {
            // Soft delete: the row is kept, flagged as deleted and written with UpdateRow rather
            // than through this class's Update.
            if (!CanDelete())
                return false;
            deleted = Deleteds.Deleted;
            return base.UpdateRow();
        }

        #region Verificação de Erros

        //Códigos de Erro
        public enum Errors
        {
            none,
            CodigoNull,
            TipoNull,
            NomeNull,
            CondPagNull,
            PlanoNull, CodigoNotUnic, NIFNULL
        }

        //Erro ocurrido
        public Errors Error;

        //Obtem a descrição do erro
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            // Each code maps to a resource text; none and any unmapped value give an empty string.
            switch (error)
            {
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
                    return MioResources.Tem_que_escolher_uma_conta_corrente;
                default:
                    return "";
            }
        }

        //Indica se ouve um erro
        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        //Verifica se pode ser actualizado
        public override bool CanUpdate()
        {
            // Error is reset first, and each later check runs only while no earlier one has
            // failed. Error therefore keeps the first failure in the order name, code, type,
            // uniqueness, and the database is queried for uniqueness only when the earlier checks
            // pass.
            Error = Errors.none;
            if (NoError && string.IsNullOrEmpty(Nome))
                Error = Errors.NomeNull;
            if (NoError && Codigo.Length == 0)
                Error = Errors.CodigoNull;
            // Because the Tipo setter always writes Fornecedor, a different type can only come
            // from TipoAsInt or from loaded data.
            if (NoError && Tipo != TerceiroTipos.Fornecedor)
                Error = Errors.TipoNull;
            if (NoError && !CodigoUnico())
                Error = Errors.CodigoNotUnic;

            return NoError;
        }

        /// <summary>
        /// Verifica se o código é único
        /// </summary>
        /// <returns></returns>
        public bool CodigoUnico()
        {
            TerceiroFornecedorList list = new TerceiroFornecedorList(base.Database);
            list.SelectByCodigo(Codigo);

            // Unique when no row has this code, or when the first match is this same record, so an
            // existing record can be saved with its own code; for example, record 7 holding code
            // 0003 passes, while another record using 0003 fails. Only the first match is
            // compared.
            return (list.Count == 0 || list[0].TerceiroID == this.TerceiroID);
        }

        //Verifica se pode ser eliminado
        public override bool CanDelete()
        {
            // No condition blocks deletion: Error is reset and the method returns true.
            Error = Errors.none;

            return NoError;
        }

        //Actualiza este item na tabela
        public override bool Update()
        {
            return base.Update();
        }

        //Insere este item na tabela
        public override long Insert()
        {
            return base.Insert();
        }

        #endregion

        //Obtem um item conforme o seu ID
        public static TerceiroFornecedor GetByID(long ID)
        {
            return GetByID(Sige3AppBase.Database, ID);
        }

        public static TerceiroFornecedor GetByID(Sige3Database Database, long ID)
        {
            TerceiroFornecedor obj;

            obj = new TerceiroFornecedor(Database);
            // Returns null when no row is found for the ID.
            if (!obj.Select(ID))
                obj = null;

            return obj;
        }

        public static TerceiroFornecedor GetByCodigo(string codigo)
        {
            TerceiroFornecedorList lista = TerceiroFornecedorList.GetByCodigo(codigo);
            // Null unless exactly one row has this code; duplicates also give null.
            if (lista.Count != 1)
                return null;
            return lista[0];
        }

        public static TerceiroFornecedor GetByNIF(string nif)
        {
            TerceiroFornecedorList lista = TerceiroFornecedorList.GetByNif(nif);
            // Null unless exactly one row has this NIF; duplicates also give null.
            if (lista.Count != 1)
                return null;
            return lista[0];
        }

        #endregion

        #region Implementação Especifica de Desenvolvimento

        public override bool Equals(object obj) 
        {
            // Null and DBNull.Value are never equal; otherwise two records are equal when their
            // TerceiroID values match.
            if (obj == null || obj == System.DBNull.Value )
                return false;

            return ((TerceiroFornecedor)obj).TerceiroID == TerceiroID;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new TerceiroFornecedorList(base.Database);
        }

        public override string DisplayName
        {
            get { return Nome; }
        }

        
        #endregion

        public decimal GetPorPagar()
        {
            DocumentoPorPagarList lista = new DocumentoPorPagarList();
            // Totals the payable documents selected for this TerceiroID; the list is built without
            // a database argument, unlike the rest of this class.
            lista.SelectByTerceiroTotal(TerceiroID, 0);
            return lista.GetTotal();
        }

    }
}
