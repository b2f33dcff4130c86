/*
 * Represents an operator alert entry whose stored integer type picks both an icon and the check
 * that decides whether the alert is raised. IsinAlerta dispatches by type to one of four private
 * checks. These read the system alert record, the products below minimum for the machine's
 * warehouse, or counts returned by the database properties provider, all through the
 * application-wide database. Unknown types have no icon and are never raised. The linked escalão
 * is loaded on first use and cached, and validation has no failing checks, so CanUpdate and
 * CanDelete always report success.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Types;
using QuabeLor.Data.Sige3;
using System.Drawing;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Config.Aplicacoes.Operadores
{
    public class OperadorAlerta : corOperadorAlerta
    {
        public enum Errors
        {
            none = 0,
        }
        /// <summary>
        /// CanUpdate and CanDelete reset this to none, the only value Errors defines.
        /// </summary>
        public Errors Error = 0;
        private QuabeLor.Business.Escaloes.dbEscalao _escalao;
        /// <summary>
        /// The four icons are built at 24 by 24 when the instance is created, and Icone returns
        /// these same objects.
        /// </summary>
        private Icon _iconAlertaStockMinimo = new Icon(QuabeLor.Resources.Properties.Resources.armazem, 24, 24);
        private Icon _iconAlertaEspacoBD = new Icon(QuabeLor.Resources.Properties.Resources.icon_Database, 24, 24);
        private Icon _iconDocumentosPendentes = new Icon(QuabeLor.Resources.Properties.Resources.Documento_novo, 24, 24);
        private Icon _iconRefeicoesNaoConsumidas = new Icon(QuabeLor.Resources.Properties.Resources.icon_refeicao_multa, 24, 24);

        public OperadorAlerta(Sige3Database db)
                : base(db)
        {
            deleted = QuabeLor.Data.Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        #region propriedades

        public OperadorAlertaTipos Tipo
        {
            get
            {
                return (OperadorAlertaTipos)base.Tipo;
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
        public string TipoAsStr
        {
            get
            {
                return Tipo.ToString();
            }
        }

        public Icon Icone
        {
            get
            {
                // Each known type has its own icon; any other type gets null, so callers must
                // allow for a missing icon.
                switch (Tipo)
                {
                    case OperadorAlertaTipos.StockMinimo:
                        return _iconAlertaStockMinimo;
                    case OperadorAlertaTipos.Sem_espaço_BaseDados:
                        return _iconAlertaEspacoBD;
                    case OperadorAlertaTipos.Documentos_Pendentes:
                        return _iconDocumentosPendentes;
                    case OperadorAlertaTipos.RefeicoesNaoConsumidas:
                        return _iconRefeicoesNaoConsumidas;
                    default:
                        return null;
                }
            }
        }

        public QuabeLor.Business.Escaloes.dbEscalao Escalao
        {
            get
            {
                if (_escalao != null) return _escalao;
                // Loads from the application-wide database rather than the one given to the
                // constructor, and caches the result, so changing refEscalao later does not reload
                // it.
                _escalao = QuabeLor.Business.Escaloes.dbEscalao.GetByID(Sige3AppBase.Database, this.refEscalao);
                return _escalao;
            }
        }

        #endregion properities

        #region metodos

        public OperadorAlerta Clone()
        {
            return (OperadorAlerta)this.MemberwiseClone();
        }

        /// <summary>
        /// Compares by ID only, so two separate instances of the same row are equal.
        /// </summary>
        public bool Equals(OperadorAlerta OperadorAlerta)
        {
            if (OperadorAlerta == null) return false;
            return OperadorAlerta.ID == ID;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
            }
            return "";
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
            Error = Errors.none;
            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        public override string ToString()
        {
            return "";
        }

        /// <summary>
        /// Returns null when no row with this id can be selected.
        /// </summary>
        public static OperadorAlerta Select(Sige3Database db, long id)
        {
            OperadorAlerta dbItem = new OperadorAlerta(db);

            if (dbItem.Select(id))
                return dbItem;

            return null;
        }
        #endregion metodos

        #region IMioDBEntity

        public override IDBEntityListBase GetListInstance()
        {
            return new OperadorAlertaList(Database);
        }
        public override string DisplayName
        {
            get
            {
                return "";
            }
        }

        #endregion IMioDB

        public bool IsinAlerta()
        {
            // Each known type maps to one check; any other value returns false without querying.
            switch (Tipo)
            {
                case OperadorAlertaTipos.StockMinimo:
                    return IsInAlertaStock();
                case OperadorAlertaTipos.Sem_espaço_BaseDados:
                    return IsInAlertaEspacoBD();
                case OperadorAlertaTipos.Documentos_Pendentes:
                    return IsInAlertaDocumentosPendentes();
                case OperadorAlertaTipos.RefeicoesNaoConsumidas:
                    return IsInAlertaRefeicoesNaoConsumidas();
                default:
                    return false;
            }
        }

        private bool IsInAlertaEspacoBD()
        {
            AlertaSistema alerta = AlertaSistema.GetTop();
            if (alerta == null) return false;
            // The stored maximum is a string, and an empty or non-numeric value means no alert.
            if (string.IsNullOrEmpty(alerta.MaxSizeDataBase)) return false;
            long maxsize = 0;
            if (!long.TryParse(alerta.MaxSizeDataBase, out maxsize)) return false;
            // The threshold is 90% of the maximum, truncated: a maximum of 1000 gives 900, so a
            // total of 950 raises the alert and a total of 900 does not.
            long espaco = (long)(maxsize * 0.9);
            return alerta.Totaldiskspace > espaco;
        }

        private bool IsInAlertaStock()
        { 
            Business.Produtos.ProdutoList pl = new Business.Produtos.ProdutoList(Sige3AppBase.Database);
            // The below-minimum selection runs only when this machine has a warehouse, and any
            // product it finds raises the alert.
            if (Sige3AppBase.Info.Computer.Armazem != null) pl.SelectRowUnderStockMinimo(Sige3AppBase.Info.Computer.Armazem.ID);
            if (pl.Count > 0) return true;
            return false;
        }

        private bool IsInAlertaDocumentosPendentes()
        {
            object count = Sige3AppBase.Database.PropertiesProvider.ExisteRequesicoes(1);
            // A null or DBNull result means no alert; otherwise the unboxing cast needs a boxed
            // long and throws for any other boxed type.
            if (count == null || count == DBNull.Value) return false;
            return (long)count > 0;
        }

        private bool IsInAlertaRefeicoesNaoConsumidas()
        {
            // Counts for the current school year and this alert's escalão, with the same null and
            // unboxing rules as the pending-documents check.
            object count = Sige3AppBase.Database.PropertiesProvider.OperadorAlertaRefeicoesNaoConsumidas(Sige3AppBase.AnoLectivoID, this.refEscalao, 3);
            if (count == null || count == DBNull.Value) return false;
            return (long)count > 0;
        }
    }

}
