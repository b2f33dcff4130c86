/*
 * Represents one history row of a meal record, built on the tblRefeicaoHistorico columns, and
 * classifies it by Tipo as a booking (Inscricao), a cancellation (Anulacao) or a consumption
 * (Consumo), with IsMulta marking fines. Related entities such as the canteen, product, meal,
 * document line, operator and station are resolved on demand from the stored ref IDs through the
 * application database, and most of them are cached after the first successful lookup. The
 * constructor stamps each new row with defaults and the current operator and computer. Pricing
 * comes from the linked document line when there is one, and otherwise from the meal.
 */
using System;
using System.Data;
using System.Linq;
using QuabeLor;
using QuabeLor.Business;
using QuabeLor.Business.Config.Operadores;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Escaloes;
using QuabeLor.Business.Interfaces;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Business.Turmas.Ciclos;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;

namespace QuabeLor.Business.Produtos.Refeicoes
{
    public class RefeicaoHistorico : tblRefeicaoHistorico, IRefeicaoHistorico
    {
        #region DocumentoLinha
        /// <summary>
        /// Cache behind the DocumentoLinha property; the setter writes it together with
        /// refDocumentoLinha so the two stay in step.
        /// </summary>
        ItblDocumentoLinha _DocumentoLinha;
        #endregion

        #region Refeicao
        /// <summary>
        /// Cache for the Refeicao property, loaded from refRefeicao on first access.
        /// </summary>
        Refeicao refeicao;
        #endregion

        #region Errors
        /// <summary>
        /// Holds only none, so NoError, CanUpdate and CanDelete can never report a failure.
        /// </summary>
        public enum Errors
        {
            none,
        }

        public Errors Error;
        #endregion

        #region NomeRefeitorio
        public string NomeRefeitorio
        {
            get { return Refeitorio == null ? "" : Refeitorio.Nome; }
        }
        #endregion

        #region NomeProduto        
        public string NomeProduto
        {
            get { return Produto == null ? "" : Produto.Descricao; }
        }
        #endregion

        #region NomeCiclo
        string _NomeCiclo;

        /// <summary>
        /// Looks up the cycle by refCiclo on every read, because nothing assigns _NomeCiclo;
        /// returns an empty string when no cycle is found.
        /// </summary>
        public string NomeCiclo
        {
            get
            {
                if (_NomeCiclo != null)
                    return _NomeCiclo;
                TurmaCiclo ciclo = TurmaCiclo.GetByID(Sige3AppBase.Database, refCiclo);
                return ciclo == null ? "" : ciclo.Nome;
            }
        }
        #endregion

        #region NomeEscalao
        string _NomeEscalao;

        /// <summary>
        /// Same pattern as NomeCiclo, keyed on refEscalao.
        /// </summary>
        public string NomeEscalao
        {
            get
            {
                if (_NomeEscalao != null)
                    return _NomeEscalao;
                dbEscalao escalao = dbEscalao.GetByID(Sige3AppBase.Database, refEscalao);
                return escalao == null ? "" : escalao.Nome;
            }
        }
        #endregion

        #region TipoAsStr
        public string TipoAsStr
        {
            get { return EnumT.ToString(Tipo); }
        }

        #endregion

        #region NomeOpertador        
        string _nomeOperador;

        /// <summary>
        /// Joins the operator's process number and name with a space, so number 123 with name X
        /// gives "123 X". The joined text is cached once it is non-empty.
        /// </summary>
        public string NomeOperador
        {
            get
            {
                if (!string.IsNullOrEmpty(_nomeOperador))
                    return _nomeOperador;
                Operador o = Operador.Select(Sige3AppBase.Database, refOperador);
                _nomeOperador = o?.NumProcesso + " " + o?.Nome;
                return string.IsNullOrEmpty(_nomeOperador) ? "" : _nomeOperador;
            }
        }
        #endregion

        #region NomePosto
        string _nomePosto;

        /// <summary>
        /// Caches only a non-empty name, so when the lookup finds no station the next read queries
        /// again.
        /// </summary>
        public string NomePosto
        {
            get
            {
                if (!string.IsNullOrEmpty(_nomePosto))
                    return _nomePosto;
                _nomePosto = Posto.GetByID(Sige3AppBase.Database, refPosto)?.Nome;
                return string.IsNullOrEmpty(_nomePosto) ? "" : _nomePosto;
            }
        }

        #endregion
  

        #region _Refeitorio
        public Refeitorio _Refeitorio;
        #endregion

        #region _Produto
        public Produto _Produto;
        #endregion

        #region Refeitorio
        /// <summary>
        /// A failed lookup leaves _Refeitorio null, so each later read retries GetByID.
        /// </summary>
        public ItblRefeitorio Refeitorio
        {
            get
            {
                if (_Refeitorio != null)
                    return _Refeitorio;
                _Refeitorio = QuabeLor.Business.Config.RedeSIGE.Refeitorios.Refeitorio.GetByID(refRefeitorio);
                return _Refeitorio;
            }
        }
        #endregion

        #region Produto
        public ItblProduto Produto
        {
            get
            {
                if (_Produto != null)
                    return _Produto;
                _Produto = QuabeLor.Business.Produtos.Produto.GetByID(refProduto);
                return _Produto;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Sets the row to not deleted and stamps UPD with the current time. A new row starts with
        /// no cached related objects.
        /// </summary>
        public RefeicaoHistorico(QuabeLor.Data.Sige3.Sige3Database db) : base(db)
        {
            refeicao = null;
            _NomeCiclo = null;
            _NomeEscalao = null;
            deleted = Deleteds.NotDeleted;
            UPD     = MioTime.Now;
            USR = 0;
            PC = 0;

            // Reading the session's operator can throw, for example when nobody is logged in; in
            // that case the row records operator 0 instead of failing construction.
            try
            {
                refOperador = Sige3AppBase.Info.Operator.ID;
            }
            catch { refOperador = 0; }

            // Same fallback for the station: if no current computer can be read, refPosto becomes
            // 0.
            try
            {
                refPosto    = Sige3AppBase.Info.Computer.ID;
            }
            catch { refPosto = 0; }
        }

        /// <summary>
        /// Shallow copy, so the clone shares any already-cached related objects (refeicao,
        /// _Refeitorio, _Produto, _DocumentoLinha) with the source.
        /// </summary>
        public RefeicaoHistorico Clone()
        {
            return (RefeicaoHistorico)MemberwiseClone();
        }
        #endregion

        #region Equals
        /// <summary>
        /// Identity is the ID alone, so two rows that are both still unsaved with ID 0 compare
        /// equal. A null argument gives false.
        /// </summary>
        public bool Equals(RefeicaoHistorico turno)
        {
            if (turno == null)
                return false;
            return turno.ID == ID;
        }
        #endregion

        #region DocumentoLinha
        public ItblDocumentoLinha DocumentoLinha
        {
            get
            {
                if (_DocumentoLinha != null)
                    return _DocumentoLinha;
                _DocumentoLinha = QuabeLor.Business.Documentos.DocumentoLinha.GetByID(Sige3AppBase.Database, refDocumentoLinha);
                return _DocumentoLinha;
            }
            // Assigning null clears the cache and sets refDocumentoLinha to 0.
            set
            {
                _DocumentoLinha = value;
                refDocumentoLinha = value != null ? value.ID : 0;
            }
        }
        #endregion

        #region Refeicao
        public Refeicao Refeicao
        {
            get
            {
                if (refeicao != null)
                    return refeicao;
                refeicao = Refeicao.GetByID(refRefeicao);
                return refeicao;
            }
        }
        #endregion

        #region Tipo
        /// <summary>
        /// Hides the integer column of the base class and exposes it as RefeicaoMarcacaoTipos by
        /// casting in both directions.
        /// </summary>
        public new RefeicaoMarcacaoTipos Tipo
        {
            get { return (RefeicaoMarcacaoTipos)base.Tipo; }
            set { base.Tipo = (int) value; }
        }
        #endregion

        #region Origem
        /// <summary>
        /// Same integer-to-enum wrapping as Tipo, here for RefeicaoOrigem.
        /// </summary>
        public new RefeicaoOrigem Origem
        {
            get { return (RefeicaoOrigem)base.Origem; }
            set { base.Origem = (int) value; }
        }

        #endregion

        #region ErrorMsg
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        /// <summary>
        /// The switch has no cases, so this returns an empty string for every error value.
        /// </summary>
        public new string ErrorMsg(Errors error)
        {
            switch (error)
            {

            }
            return "";
        }

        #endregion

        #region NoError
        public override bool NoError
        {
            get { return Error == Errors.none; }
        }
        #endregion

        #region CanUpdate/CanDelete
        /// <summary>
        /// Resets Error before checking, so the result is always true; CanDelete below behaves the
        /// same way.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            return NoError;
        }
        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }
        #endregion

        #region SelectAll
        /// <summary>
        /// Loads every row through the list's SelectAll on the application database held by
        /// Sige3AppBase.
        /// </summary>
        public static RefeicaoHistoricoList SelectAll(Sige3Database dB)
        {
            var list = new RefeicaoHistoricoList(Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }
        #endregion 
        
        #region GetByID
        /// <summary>
        /// Returns null when Select finds no row with the given id.
        /// </summary>
        internal static RefeicaoHistorico GetByID(long id)
        {
            var row = new RefeicaoHistorico(Sige3AppBase.Database);
            if (!row.Select(id))
                return null;
            return row;
        }
        #endregion

        #region GetByCodigo

        /// <summary>
        /// Returns a Refeicao, not a history row. A code that does not parse as a long leaves id at
        /// 0, so "12a" becomes a select for id 0.
        /// </summary>
        public static Refeicao GetByCodigo(string codigo)
        {
            long id = 0;
            long.TryParse(codigo, out id);
            Refeicao refeicao = new Refeicao(Sige3AppBase.Database);
            if (refeicao.Select(id))
                return refeicao;
            return null;
        }
        #endregion 

        #region GetListInstance
        public override IDBEntityListBase GetListInstance()
        {
            return new RefeicaoHistoricoList(Sige3AppBase.Database);
        }
        #endregion 

        #region DisplayName
        public override string DisplayName
        {
            get
            {
                return "";
            }
        }

        #endregion

        #region Quant
        /// <summary>
        /// Alias over Quantidade with no conversion.
        /// </summary>
        public int Quant
        {
            get { return Quantidade; }
            set { Quantidade = value; }
        }
        #endregion

        #region DataMarcacao
        /// <summary>
        /// Read-only alias over the Data column.
        /// </summary>
        public DateTime DataMarcacao
        {
            get { return Data; }
        }
        #endregion

        #region IsMarcacao
        public bool IsMarcacao()
        {
            return Tipo == RefeicaoMarcacaoTipos.Inscricao;
        }
        #endregion
        #region IsAnulacao
        public bool IsAnulacao()
        {
            return Tipo == RefeicaoMarcacaoTipos.Anulacao;
        }
        #endregion 
        #region IsConsumo
        public bool IsConsumo()
        {
            return Tipo == RefeicaoMarcacaoTipos.Consumo;
        }
        #endregion
        
        #region IsMarcacaoMulta
        /// <summary>
        /// A fine booking needs both conditions: Tipo must be Inscricao and IsMulta must be set.
        /// </summary>
        public bool IsMarcacaoMulta()
        {
            return Tipo == RefeicaoMarcacaoTipos.Inscricao && IsMulta;
        }
        #endregion

        #region IsAnulacaoMulta
        /// <summary>
        /// A fine cancellation needs both conditions: Tipo must be Anulacao and IsMulta must be
        /// set.
        /// </summary>
        public bool IsAnulacaoMulta()
        {
            return Tipo == RefeicaoMarcacaoTipos.Anulacao && IsMulta;
        }
        #endregion

        #region GetRefeitorio
        public ItblRefeitorio GetRefeitorio()
        {
            return Refeitorio;
        }
        #endregion

        #region GetProduto
        public ItblProduto GetProduto()
        {
            return Produto;
        }
        #endregion

        #region GetPrecoRefeicao
        public PrecoRefeicao GetPrecoRefeicao()
        {
            // A row with no linked document line (a booking without document, a consumption) is
            // priced from its meal's own cost and fine.
            return DocumentoLinha == null ? Refeicao.GetPrecoRefeicao() : DocumentoLinha.GetPrecoRefeicao();
        }
        #endregion

        #region GetDocumento
        /// <summary>
        /// Returns null when the row has no document line, and otherwise the document that owns
        /// that line.
        /// </summary>
        public ItblDocumento GetDocumento()
        {
            return DocumentoLinha==null ? null : DocumentoLinha.Documento;
        }
        #endregion

        #region CestoCompraFaturado
        /// <summary>
        /// Returns false while the meal still counts booked meals. Otherwise it finds the basket
        /// product linked to this row and returns that product's Facturado flag, or false when no
        /// basket product is found.
        /// </summary>
        public bool CestoCompraFaturado()
        {
            if (Refeicao.RefeicoesMarcadas > 0)
                return false;

            var cestoprod = CestoCompraProdutos.GetByRefeicaoHistorico(this);
            return cestoprod != null && cestoprod.Facturado;
        } 
        #endregion
    }
}
