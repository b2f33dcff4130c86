using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;
using QuabeLor.Business.Documentos;

namespace QuabeLor.Business.SIGADocumentoS
{
    /// <summary>
    /// A document queued for the school platform (SIGA): the document (refDocumento), its type
    /// and value (negative for reversals), and whether and when it was sent (Sincronizado,
    /// DataSincronizacao). Documento.CriaSIGADocumento / ScheduleToSendToSiga queue it;
    /// IntegracaoSIGA.SendMovimentos sends it and marks it synchronised.
    /// </summary>
    public class SIGADocumento : tblSIGADocumento
    {
        public enum Errors
        {
            none,
        }

        public Errors Error;

        private Documento _documento;

        public SIGADocumento(Sige3Database db)
            : base(db)
        {
            this.deleted = Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.Message = "";
        }

        public override long refDocumento
        {
            get { return base.refDocumento; }
            set
            {
                if (base.refDocumento != value) _documento = null;
                base.refDocumento = value;
            }
        }

        /// <summary>
        /// The queued document (read once and kept); null when refDocumento names none.
        /// </summary>
        public Documento Documento
        {
            get
            {
                if (_documento != null) return _documento;
                if (refDocumento == 0) return null;
                Documento d = new Documento(Database);
                if (!d.Select(refDocumento)) return null;
                _documento = d;
                return _documento;
            }
        }

        /// <summary>
        /// Number of documents sent to the platform today.
        /// </summary>
        public static int QuantidadeSyncronizadorHoje()
        {
            SIGADocumentoList l = new SIGADocumentoList(Sige3AppBase.Database);
            l.SelectSincronizadosHoje();
            return l.Count;
        }

        /// <summary>
        /// Sum of the values of the documents sent to the platform today (reversals count
        /// negative).
        /// </summary>
        public static decimal TotalSyncronizadorHoje()
        {
            SIGADocumentoList l = new SIGADocumentoList(Sige3AppBase.Database);
            l.SelectSincronizadosHoje();
            decimal total = 0;
            for (int i = 0; i < l.Count; i++)
                total += l[i].Valor;
            return total;
        }

        /// <summary>
        /// Number of documents still waiting to be sent (any date).
        /// </summary>
        public static int QuantidadePorSincronizar()
        {
            SIGADocumentoList l = new SIGADocumentoList(Sige3AppBase.Database);
            l.SelectNaoSincronizados(Sige3AppBase.Now, false);
            return l.Count;
        }

        public override string ErrorMsg()
        {
            return "";
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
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

        public override IDBEntityListBase GetListInstance()
        {
            return new SIGADocumentoList(Database);
        }

        public override string DisplayName
        {
            get { return refDocumento.ToString(); }
        }
    }
}
