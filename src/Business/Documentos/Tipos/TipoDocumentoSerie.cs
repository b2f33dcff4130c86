/*
 * Models one numbering series of a document type: its sigla, name, active period, print copies and
 * validation code, plus database queries about the documents issued in it. The related document
 * type, the documents in the series and the linked non-simplified series are each loaded lazily on
 * first access and cached in private fields. Assigning refTipoDocumento clears the cached type,
 * and SetTipoDocumento relies on that order. CanUpdate and CanDelete run ordered checks that store
 * the first failure in Error, and ErrorMsg turns that value into text. Number, count and last-date
 * helpers read aggregate values through Database.PropertiesProvider.
 */
using System;
using System.Data;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Types;
using QuabeLor.Types.Enums2;
using QuabeLor;
using System.Linq;
using System.Linq.Expressions;

namespace QuabeLor.Business.Documentos.Tipos
{  
    /// <summary>
    /// Objeco série de um tipo de documento. Gere uma sequencia.
    /// </summary>
    public class TipoDocumentoSerie : tblTipoDocumentoSerie, ItblTipoDocumentoSerie
    {

        #region Construtores
        /// <summary>
        /// Gives the text fields empty strings, so checks such as Nome.Length in CanUpdate work on
        /// a fresh object; refTipoDocumento 0 means no type is linked yet.
        /// </summary>
        public TipoDocumentoSerie(Sige3Database db)
            : base(db)
        {
            this.deleted = Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;

            this.refTipoDocumento = 0;
            this.Codigo = "";
            this.Nome = "";
            this.Sigla = "";
        }
        #endregion

        /// <summary>
        /// Alias of TipoDocumentoSerieID; the object overload of Equals compares through this
        /// property.
        /// </summary>
        public long ID
        {
            get
            {
                return this.TipoDocumentoSerieID;
            }
            set
            {
                this.TipoDocumentoSerieID = value;
            }
        }

        /// <summary>
        /// Sigla and Nome joined by one space, e.g. Sigla "A" and Nome "Loja" give "A Loja"; with
        /// an empty Sigla the result starts with a space.
        /// </summary>
        public string NomeResumido
        {
            get
            {
                return Sigla + " " + Nome;
            }
        }

        #region TipoDocumento
        public TipoDocumento TipoDocumento
        {
            get
            {
                return GetTipoDocumento();
            }
            set
            {
                SetTipoDocumento(value);
            }
        }

        private TipoDocumento _tipoDocumento;

        /// <summary>
        /// Lazily loads the type by refTipoDocumento and caches it; when Select fails the cache
        /// stays null, so every later call queries the database again.
        /// </summary>
        public TipoDocumento GetTipoDocumento()
        {
            if (_tipoDocumento != null)
                return _tipoDocumento;
            else
            {
                _tipoDocumento = new TipoDocumento(this.Database);
                if (!_tipoDocumento.Select(refTipoDocumento))
                    _tipoDocumento = null;

                return _tipoDocumento;
            }
        }

        /// <summary>
        /// refTipoDocumento is set first because its setter clears _tipoDocumento; assigning the
        /// cache afterwards keeps the given instance instead of losing it.
        /// </summary>
        public void SetTipoDocumento(TipoDocumento value)
        {
            if (value == null)
                refTipoDocumento = 0;
            else
                refTipoDocumento = value.TipoDocumentoID;
            _tipoDocumento = value;
        }
        #endregion

        #region refTipoDocumento
        public override long refTipoDocumento
        {
            get
            {
                return base.refTipoDocumento;
            }
            set
            {
                base.refTipoDocumento = value;
                // Drops the cached type so the next read reloads it for the new reference instead
                // of returning a stale object.
                _tipoDocumento = null;
            }
        }
        #endregion

        #region SerieNaoSimplificada - retorna a serie não simplificada relacionada com a serie actual
        private TipoDocumentoSerie _SerieNaoSimplificada;
        /// <summary>
        /// Loads once from the application-wide database and caches the object whatever Select
        /// returns, so it is never null once read.
        /// </summary>
        public TipoDocumentoSerie SerieNaoSimplificada
        {
            get
            {
                if (_SerieNaoSimplificada != null)
                    return _SerieNaoSimplificada;
                else
                {
                    _SerieNaoSimplificada = new TipoDocumentoSerie(Sige3AppBase.Database);
                    _SerieNaoSimplificada.Select(refSerieNaoSimplificada);
                    return _SerieNaoSimplificada;
                }
            }
        }
        #endregion

        #region TipoDocumentoNome
        public string TipoDocumentoNome
        {
            get
            {
                return GetTipoDocumentoNome();
            }
        }

        private string GetTipoDocumentoNome()
        {
            if (this.TipoDocumento == null)
                return "";
            else
                return TipoDocumento.Nome;
        }
        #endregion

        #region TipoNomeSerieNome
        public string TipoNomeSerieNome
        {
            get
            {
                return GetTipoNomeSerieNome();
            }
        }

        /// <summary>
        /// Gives "TypeName - SeriesName", or just the series name when no type is linked;
        /// TipoSerieNome below produces the same text.
        /// </summary>
        private string GetTipoNomeSerieNome()
        {
            if (this.TipoDocumento == null)
                return Nome;
            else
                return TipoDocumento.Nome + " - " + Nome;
        }
        #endregion

        #region Documentos
        private DocumentoList _documentos;

        public DocumentoList Documentos
        {
            get
            {
                return GetDocumentos();
            }
        }

        /// <summary>
        /// Loaded once per instance; documents added later are not seen by this object, including
        /// the check in CanDelete.
        /// </summary>
        private DocumentoList GetDocumentos()
        {
            if (_documentos != null)
                return _documentos;
            else
            {
                _documentos = new DocumentoList(this.Database);
                _documentos.SelectBySerie(this);
                return _documentos;
            }
        }
        #endregion

        #region TipoSerieNome
        public string TipoSerieNome
        {
            get
            {
                if (TipoDocumento == null)
                    return Nome;
                else
                    return TipoDocumento.Nome + " - " + Nome;
            }
        }
        #endregion

        #region Edição
        /// <summary>
        /// Shallow copy: the clone shares the cached type, documents and non-simplified series
        /// objects with the original.
        /// </summary>
        public TipoDocumentoSerie Clone()
        {
            return (TipoDocumentoSerie)this.MemberwiseClone();
        }

        /// <summary>
        /// Equality rests on the database ID only; other fields are ignored.
        /// </summary>
        public bool Equals(TipoDocumentoSerie serie)
        {
            if (serie == null)
                return false;
            else
                return serie.TipoDocumentoSerieID == this.TipoDocumentoSerieID;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            else if (!(obj is TipoDocumentoSerie))
                return false;
            else
                return (obj as TipoDocumentoSerie).ID == ID;
        }

        /// <summary>
        /// Next number is the highest stored number plus one, e.g. a maximum of 41 gives 42; a null
        /// or DBNull result, as with an empty series, gives 1. The unboxing cast needs the provider
        /// to return a boxed int.
        /// </summary>
        public int GetNextNum()
        {
            object maxNum = Database.PropertiesProvider.DocumentoMaxNumByTipoDocumentoSerie(TipoDocumentoSerieID);
            if ((maxNum == null) || (maxNum.GetType() == typeof(DBNull)))
                return 1;
            else
                return ((int)maxNum) + 1;
        }


        /// <summary>
        /// Returns the number of documents in this series as reported by the properties provider.
        /// </summary>
        public int GetCount()
        {
            object count = Database.PropertiesProvider.DocumentoCountByTipoDocumentoSerie(TipoDocumentoSerieID);
            if ((count != null) && (count.GetType() != typeof(DBNull)) && ((int)count != 0))
                return ((int)count);
            else            
                return (int)count;
        }

        /// <summary>
        /// A DBNull maximum, as when no documents exist, is returned as DateTime.MinValue.
        /// </summary>
        public DateTime GetLastData()
        {
            object maxData = Database.PropertiesProvider.DocumentoMaxDataByTipoDocumentoSerie(TipoDocumentoSerieID);
            if ((maxData.GetType() == typeof(DBNull)))
                return DateTime.MinValue;
            else
                return (DateTime)maxData;
        }

        /// <summary>
        /// True when a document with this number already exists in this series.
        /// </summary>
        public bool NumeroExists(int numero)
        {
            Documento doc = Documento.GetBySerieNumero(Database, this, numero);
            return doc != null;
        }

        /// <summary>
        /// Retorna o último número de fecho de caixa para a serie deste posto no ano actual.
        /// Se posto for 0, retorna o último número de todos os postos.
        /// </summary>
        /// <returns>O número de fecho de caixa actual para 
        /// esta serie ou 0 caso não exista nenhum</returns>
        public int FechoCaixaLastNum()
        {
            // The posto is taken from the current PC; any value that does not unbox to int, such
            // as null or DBNull, lands in the catch and yields 0.
            object lastNum = Database.PropertiesProvider.Documento_LastNumFechadoBySeriePosto(TipoDocumentoSerieID, MioApplication.PostoPC.PostoID);
            int returns;
            try
            {
                returns = (int)lastNum;
            }
            catch
            {
                returns = 0;
            }
            return returns;
        }

        #endregion

        #region Enums
        public enum Errors
        {
            none,
            CodigoNotUnico,
            CodigoNull,
            NomeNull,
            NumOutOfRange,
            TipoNull,
            DocumentosNotNull,
            SiglaNull,
            SiglaRepetida,
            SerieConfigurada,
            CodigoValidacaoInvalido,
        }
        #endregion

        #region Comprovação
        /// <summary>
        /// Set by CanUpdate and CanDelete; it holds only the first failing rule, because each later
        /// check runs only while NoError is true.
        /// </summary>
        public Errors Error;

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        /// <summary>
        /// Values without a case, including none, map to an empty string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.CodigoNotUnico:
                    return MioResources.Já_existe_uma_série_com_esse_código;
                case Errors.CodigoNull:
                    return MioResources.O_código_nao_pode_ser_vazio;
                case Errors.NomeNull:
                    return MioResources.O_nome_nao_pode_ser_vazio;
                case Errors.NumOutOfRange:
                    return MioResources.O_número_tem_de_ser_superior_a_zero;
                case Errors.TipoNull:
                    return MioResources.Tem_de_escolher_um_tipo_de_documento;
                case Errors.DocumentosNotNull:
                    return MioResources.Tem_documentos_em_aberto;
                case Errors.SerieConfigurada:
                    return MioResources.Esta_serie_esta_configurada + " " + MioResources.É_necessario_remover_a_configuracao_primeiro;
                case TipoDocumentoSerie.Errors.SiglaRepetida:
                    return MioResources.JaExisteSerieSigla;
                case TipoDocumentoSerie.Errors.CodigoValidacaoInvalido:
                    return "Código de validação inválido.";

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

        /// <summary>
        /// Checks run in a fixed order: type, name, sigla, validation code. The type check has to
        /// come first because the validation-code test dereferences TipoDocumento.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;

            if (NoError && TipoDocumento == null)
                Error = Errors.TipoNull;
            if (NoError && Nome.Length == 0)
                Error = Errors.NomeNull;
            if (NoError && !SiglaUnica())
                Error = Errors.SiglaRepetida;
            // Fiscal types need a CodigoValidacao of at least 8 characters; other types may leave
            // it empty or give 8 or more, so a non-fiscal "ABC" fails while "" passes. The whole
            // rule is skipped when Licenca.IsEstrangeiro is true.
            if (NoError && 
                ((this.TipoDocumento.IsDocumentoFiscal() && CodigoValidacao.Length < 8)
                    || (!this.TipoDocumento.IsDocumentoFiscal() && CodigoValidacao.Length < 8 && CodigoValidacao.Length != 0)) 
                && !Business.Licences.Licenca.IsEstrangeiro)
                Error = Errors.CodigoValidacaoInvalido;
            return NoError;
        }

        /// <summary>
        /// Reports whether this series is the value of any series configuration key, testing each
        /// key in turn with the same parameter list and stopping at the first match.
        /// </summary>
        private bool ExisteConfiguracao()
        {
            QuabeLor.SIGE.Config.Params.ConfigParamKeys keys = new QuabeLor.SIGE.Config.Params.ConfigParamKeys();
            QuabeLor.BusinessLayer.Config.ConfigParamList param = new QuabeLor.BusinessLayer.Config.ConfigParamList(Sige3AppBase.Database);

            // Each block selects the parameters for one key and matches their value against this
            // series' ID.
            param.SelectByChave(keys.SerieCaixaTransferencia);
            if ((param.Count > 0) && (param.ValorIs(this.ID)))
                return true;
            param.SelectByChave(keys.SerieCarregamento);
            if ((param.Count > 0) && (param.ValorIs(this.ID)))
                return true;
            param.SelectByChave(keys.SerieEntregaNumerario);
            if ((param.Count > 0) && (param.ValorIs(this.ID)))
                return true;
            param.SelectByChave(keys.SerieFactura);
            if ((param.Count > 0) && (param.ValorIs(this.ID)))
                return true;
            param.SelectByChave(keys.SerieNotaCredito);
            if ((param.Count > 0) && (param.ValorIs(this.ID)))
                return true;
            param.SelectByChave(keys.SerieNotaDebito);
            if ((param.Count > 0) && (param.ValorIs(this.ID)))
                return true;
            param.SelectByChave(keys.SerieNotaEncomenda);
            if ((param.Count > 0) && (param.ValorIs(this.ID)))
                return true;
            param.SelectByChave(keys.SerieNotaEntrada);
            if ((param.Count > 0) && (param.ValorIs(this.ID)))
                return true;
            param.SelectByChave(keys.SerieNotaEncomendaExtorno);
            if ((param.Count > 0) && (param.ValorIs(this.ID)))
                return true;
            param.SelectByChave(keys.SerieOD);
            if ((param.Count > 0) && (param.ValorIs(this.ID)))
                return true;
            param.SelectByChave(keys.SerieRecibo);
            if ((param.Count > 0) && (param.ValorIs(this.ID)))
                return true;
            param.SelectByChave(keys.SerieRetornoSaldo);
            if ((param.Count > 0) && (param.ValorIs(this.ID)))
                return true;
            param.SelectByChave(keys.SerieTicket);
            if ((param.Count > 0) && (param.ValorIs(this.ID)))
                return true;
            param.SelectByChave(keys.SerieVale);
            if ((param.Count > 0) && (param.ValorIs(this.ID)))
                return true;
            param.SelectByChave(keys.AutoConsumoSerie);
            if ((param.Count > 0) && (param.ValorIs(this.ID)))
                return true;
            param.SelectByChave(keys.SerieVD);
            if ((param.Count > 0) && (param.ValorIs(this.ID)))
                return true;
            param.SelectByChave(keys.SerieCarregamentoExtorno);
            if ((param.Count > 0) && (param.ValorIs(this.ID)))
                return true;
            param.SelectByChave(keys.SerieEntregaNumerarioExtorno);
            if ((param.Count > 0) && (param.ValorIs(this.ID)))
                return true;
            param.SelectByChave(keys.SerieFacturaExtorno);
            if ((param.Count > 0) && (param.ValorIs(this.ID)))
                return true;
            param.SelectByChave(keys.SerieNotaCreditoExtorno);
            if ((param.Count > 0) && (param.ValorIs(this.ID)))
                return true;
            param.SelectByChave(keys.SerieNotaDebitoExtorno);
            if ((param.Count > 0) && (param.ValorIs(this.ID)))
                return true;
            param.SelectByChave(keys.SerieReciboExtorno);
            if ((param.Count > 0) && (param.ValorIs(this.ID)))
                return true;
            param.SelectByChave(keys.SerieTicketExtorno);
            if ((param.Count > 0) && (param.ValorIs(this.ID)))
                return true;
            param.SelectByChave(keys.SerieValeExtorno);
            if ((param.Count > 0) && (param.ValorIs(this.ID)))
                return true;
            param.SelectByChave(keys.SerieVDExtorno);
            if ((param.Count > 0) && (param.ValorIs(this.ID)))
                return true;

            return false;
        }

        /// <summary>
        /// Only the first row found for the code is compared, so the result is true when no series
        /// uses the code or when that first row is this series.
        /// </summary>
        public bool CodigoUnico()
        {
            TipoDocumentoSerieList lst = new TipoDocumentoSerieList(Database);
            lst.SelectByCodigo(this.Codigo);

            return (lst.Count == 0 || this.Equals(lst[0]));
        }

        /// <summary>
        /// Compares case-insensitively against the other series of the same document type, skipping
        /// this series by ID; "ab" and "AB" count as repeated.
        /// </summary>
        private bool SiglaUnica()
        {
            TipoDocumentoSerieList lst = new TipoDocumentoSerieList(Database);
            lst.SelectAllByTipoDocumento(this.TipoDocumento);
            for (int i = 0; i < lst.Count; i++)
            {
                if (lst[i].TipoDocumentoSerieID != this.TipoDocumentoSerieID)
                    if (Sigla.ToLower().Equals(lst[i].Sigla.ToLower()))
                        return false;
            }
            return true;
        }

        /// <summary>
        /// Deletion is refused while documents exist in the series, and then while any
        /// configuration key still points at it.
        /// </summary>
        public override bool CanDelete()
        {
            Error = Errors.none;
            if (NoError && Documentos.Count > 0)
                Error = Errors.DocumentosNotNull;
            if (NoError && ExisteConfiguracao())
                Error = Errors.SerieConfigurada;
            return NoError;
        }
        #endregion

        #region Insert, Update, Get e Delete
        /// <summary>
        /// Inserts straight away with an empty Sigla and without calling CanUpdate.
        /// </summary>
        internal static TipoDocumentoSerie InsertNew(Sige3Database database, long TipoDocumentoID)
        {
            TipoDocumentoSerie rg = new TipoDocumentoSerie(database);
            rg.refTipoDocumento = TipoDocumentoID;
            rg.Sigla = "";
            rg.Insert();
            return rg;
        }

        public static TipoDocumentoSerie GetByID2(long ID)
        {
            return GetByID2(Sige3AppBase.Database, ID);
        }

        /// <summary>
        /// Returns null when no row has this ID.
        /// </summary>
        public static TipoDocumentoSerie GetByID2(Sige3Database db, long ID)
        {
            TipoDocumentoSerie tipoDocumentoSerie = new TipoDocumentoSerie(db);
            if (!tipoDocumentoSerie.Select(ID))
                return null;
            else
                return tipoDocumentoSerie;
        }
        /// <summary>
        /// Returns the instance whether or not Select found the row, so callers cannot use null to
        /// detect a missing series.
        /// </summary>
        public static TipoDocumentoSerie GetByID(Sige3Database db, long ID)
        {
            TipoDocumentoSerie tipoDocumentoSerie = new TipoDocumentoSerie(db);
            if (tipoDocumentoSerie.Select(ID))
                return tipoDocumentoSerie;
            else
                return tipoDocumentoSerie;
        }

        #endregion

        /// <summary>
        /// Gives the base data layer a list type matching this entity, bound to the same database.
        /// </summary>
        public override IDBEntityListBase GetListInstance()
        {
            return new TipoDocumentoSerieList(Database);
        }

        public override string DisplayName
        {
            get
            {
                return Nome;
            }
        }

        /// <summary>
        /// Retorna o nº de cópias desta série. Se estas não estiverem configuradas, devolve o nº de copias 
        /// de defeito deste tipo de documento
        /// </summary>
        /// <returns></returns>
        public int GetCopias()
        {
            // Copias of 0 or more is used as given, so 0 means zero copies; only a negative value
            // falls back to the type's default, e.g. -1 takes NumeroCopiasDefeito.
            if (Copias >= 0)
                return Copias;
            else
                return this.TipoDocumento.NumeroCopiasDefeito;
        }


        /// <summary>
        /// Valid only when the series is active, the start comparison is not negative and, when
        /// FimActivo is 1, the end comparison is not negative; the end date is ignored for any
        /// other FimActivo value.
        /// </summary>
        internal bool IsValida(DateTime data)
        {
            if (!this.Activa)
                return false;
            else if (MioCompare.Dates(DataInicio, data) < 0)
                return false;
            else if (FimActivo == 1 && MioCompare.Dates(data, DataFim) < 0)
                return false;
            else
                return true;
        }
    }
}
