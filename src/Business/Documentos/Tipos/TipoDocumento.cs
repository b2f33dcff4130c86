/*
 * Document-type entity layered over the tblTipoDocumento row. Tipo and TerceiroTipo expose the
 * base int columns as enums, with int and display-string views. Series caches the type's series
 * list. CanUpdate and CanDelete run checks that set the public Error field, which NoError and
 * ErrorMsg read back. Equality is by TipoDocumentoID, and CodigoUnico relies on this to let a
 * record keep its own code.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Strings;
using QuabeLor.Data;
using QuabeLor.Types;

namespace QuabeLor.Business.Documentos.Tipos
{
   public class TipoDocumento : tblTipoDocumento
	{
	   /// <summary>
	   /// A new record starts with empty code and name and both enum fields Desconhecido, all of
	   /// which CanUpdate rejects until they are set.
	   /// </summary>
	   public TipoDocumento(QuabeLor.Data.Sige3.Sige3Database db)
			: base(db)
		{
		    this.deleted =  Deleteds.NotDeleted;
			this.UPD = MioTime.Now;
			this.USR = 0;
			this.PC = 0;
			this.Codigo = "";
			this.Nome = "";
			this.Tipo = QuabeLor.Types.Enums2.TiposDocumento.Desconhecido;
			this.QuantidadesNegativas = false;
			this.TerceiroTipo = QuabeLor.Types.Enums2.TerceiroTipos.Desconhecido;
		}
        #region Inner Types
        #region Tipo


        public QuabeLor.Types.Enums2.TiposDocumento Tipo
        {
            get { return (QuabeLor.Types.Enums2.TiposDocumento)base.Tipo; }
            set { base.Tipo = (int)value; }
        }
        public int TipoAsInt
        {
            get { return base.Tipo; }
            set { base.Tipo = value; }
        }
        public string TipoAsStr
        {
            get { return this.GetTipoAsStr(); }
        }

        /// <summary>
        /// Returns resource text for the listed types. Any other value falls back to the enum's
        /// ToString, which for a value with no enum name is the number's text.
        /// </summary>
        private string GetTipoAsStr()
        {
            switch (this.Tipo)
            {
                case QuabeLor.Types.Enums2.TiposDocumento.Desconhecido: return MioResources.Seleccionar;
                case QuabeLor.Types.Enums2.TiposDocumento.EstornoTicket: return MioResources.EstornoTicket;
                case (QuabeLor.Types.Enums2.TiposDocumento)1: return MioResources.VendaDinheiro;
                case QuabeLor.Types.Enums2.TiposDocumento.EstornoCarregamento: return MioResources.EstornoCarregamento;
                case QuabeLor.Types.Enums2.TiposDocumento.ReciboAdiantamento: return MioResources.ReciboAdiantamento;
                case QuabeLor.Types.Enums2.TiposDocumento.EstornoAutoConsumo: return MioResources.EstornoAutoConsumo;
                case QuabeLor.Types.Enums2.TiposDocumento.NotaCredito: return MioResources.NotaCredito;
                case QuabeLor.Types.Enums2.TiposDocumento.NotaDebito: return MioResources.NotaDebito;
                case QuabeLor.Types.Enums2.TiposDocumento.CarregamentoSocial: return MioResources.CarregamentoSocial;
                case QuabeLor.Types.Enums2.TiposDocumento.ReciboCarregamento: return MioResources.Carregamento;

                default: return this.Tipo.ToString();
            }
        }
        #endregion
        #region TerceiroTipo
        public QuabeLor.Types.Enums2.TerceiroTipos TerceiroTipo
        {
            get { return (QuabeLor.Types.Enums2.TerceiroTipos)base.TerceiroTipo; }
            set { base.TerceiroTipo = (int)value; }
        }
        public int TerceiroTipoAsInt
        {
            get { return base.TerceiroTipo; }
            set { base.TerceiroTipo = value; }
        }
        public string TerceiroTipoAsStr
        {
            get { return this.GetTerceiroTipoAsStr(); }
        }

        private string GetTerceiroTipoAsStr()
        {
            return this.TerceiroTipo.ToString();
        }
        #endregion
        #endregion
        #region Series
        private TipoDocumentoSerieList _series = null;

        /// <summary>
        /// After the first load the cached list is returned unchanged; first access loads it
        /// through GetSeries, which stores the result. Call GetSeries to reload.
        /// </summary>
        public TipoDocumentoSerieList Series
        {
            get
            {
                if (_series != null) return _series;
                return GetSeries();
            }
        }

        public TipoDocumentoSerieList GetSeries()
        {
            _series = new TipoDocumentoSerieList(this.Database);
            _series.SelectByTipoDocumento(this);
            return _series;
        }
        /// <summary>
        /// Not cached, and uses SelectAllByTipoDocumento, a different select from the one behind
        /// Series.
        /// </summary>
        public TipoDocumentoSerieList GetAllSeries()
        {
            TipoDocumentoSerieList l = new TipoDocumentoSerieList(this.Database);
            l.SelectAllByTipoDocumento(this);
            return l;
        }
        #endregion

        /// <summary>
        /// MemberwiseClone is shallow, so the copy shares reference fields such as the cached
        /// _series list.
        /// </summary>
        public TipoDocumento Clone()
		{
			return (TipoDocumento)this.MemberwiseClone();
		}

        public bool Equals(TipoDocumento tipo)
        {
            if (tipo == null)
                return false;

            return (tipo.TipoDocumentoID == this.TipoDocumentoID);
        }

        public enum Errors : int
        {
            none = 0,
            CodigoNotUnic,
            CodigoNull,
            NomeNull,
            TipoNull,
            TerceiroTipoNull,
            SeriesNotNull
        }

        public Errors Error = Errors.none;

        public override string ErrorMsg()
        {
            return this.ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {

                case Errors.CodigoNotUnic: return MioResources.Este_código_já_existe;
                case Errors.CodigoNull: return MioResources.O_código_nao_pode_ser_vazio;
                case Errors.NomeNull: return MioResources.O_nome_nao_pode_ser_vazio;
                case Errors.TipoNull: return MioResources.Tem_de_indicar_o_tipo;
                case Errors.TerceiroTipoNull: return MioResources.Tem_de_indicar_o_tipo_de_terceiros;
                case Errors.SeriesNotNull: return MioResources.Tem_séries_em_aberto;
                default: return "";
            }
        }
        public override bool NoError
        {
            get { return this.Error == Errors.none; }
        }

        /// <summary>
        /// Each check runs only while no earlier one has failed. Error therefore holds the first
        /// failure in the order code, name, type, third-party type, uniqueness, and the database
        /// query in CodigoUnico runs only when all the others pass.
        /// </summary>
        public override bool CanUpdate()
        {
            this.Error = Errors.none;
            if (this.NoError && this.Codigo.Length == 0) this.Error = Errors.CodigoNull;
            if (this.NoError && this.Nome.Length == 0) this.Error = Errors.NomeNull;
            if (this.NoError && this.Tipo == Types.Enums2.TiposDocumento.Desconhecido) this.Error = Errors.TipoNull;
            if (this.NoError && this.TerceiroTipo == Types.Enums2.TerceiroTipos.Desconhecido) this.Error = Errors.TerceiroTipoNull;
            if (this.NoError && !this.CodigoUnico()) this.Error = Errors.CodigoNotUnic;

            return this.NoError;
        }

        /// <summary>
        /// The code is unique when no row has it, or when the first row found is this same record
        /// by ID. Saving an existing record with its own code therefore passes, while a record with
        /// a different ID fails against any stored row with that code.
        /// </summary>
        public bool CodigoUnico()
        {
            TipoDocumentoList l = new TipoDocumentoList(this.Database);
            l.SelectByCodigo(this.Codigo);
            return (l.Count == 0) || (this.Equals(l[0]));
        }

        /// <summary>
        /// Blocks deletion while Series has entries; that may be the cached list from an earlier
        /// access.
        /// </summary>
        public override bool CanDelete()
        {
            this.Error = Errors.none;
            if (this.NoError && this.Series.Count > 0) this.Error = Errors.SeriesNotNull;
            return this.NoError;
        }

        /// <summary>
        /// Only these four types count as fiscal; every other value, including Desconhecido,
        /// returns false.
        /// </summary>
        public bool IsDocumentoFiscal()
        {
            switch (this.Tipo)
            {
                case QuabeLor.Types.Enums2.TiposDocumento.FacturaReciboTicket:
                case QuabeLor.Types.Enums2.TiposDocumento.ReciboTicket:
                case QuabeLor.Types.Enums2.TiposDocumento.NotaCredito:
                case QuabeLor.Types.Enums2.TiposDocumento.NotaDebito:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Null or any object that is not a TipoDocumento gives false; otherwise the result is
        /// whether the TipoDocumentoID values are equal, as in Equals(TipoDocumento).
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (!(obj is TipoDocumento)) return false;
            return ((obj as TipoDocumento).TipoDocumentoID == this.TipoDocumentoID);

        }

        public override IDBEntityListBase GetListInstance()
        {
            return new TipoDocumentoList(this.Database);
        }

        public override string DisplayName
        {
            get { return Nome; }
        }
    }
}
