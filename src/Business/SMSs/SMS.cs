/*
 * Represents one SMS record with its derived status and display text. Send builds and inserts a
 * message for a user under a processing record, marking it approved at once unless that record's
 * message type requires approval. Status gives Enviada precedence over Aprovada, then over a
 * recorded error, then over Criada; StatusAsStr shows the Cancelada text instead of any of these.
 * User, processing and operator rows are loaded on first access for the display properties.
 * Validation never fails, because CanUpdate and CanDelete always clear the error.
 */
using System;
using System.Linq;
using QuabeLor.Data.Sige3;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Types.Enums;
using QuabeLor.Strings;
using QuabeLor.Business.SMS;
using QuabeLor.Business.Config.Operadores;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.SMSs
{
    public class SMS : tblSMS
    {
        public static int MaxSize = 160;

        public enum Errors
        {
            none,

        }

        Errors Error;
        public SMS(Sige3Database db) : base(db) { }

        public static SMS GetByID(long id)
        {
            // Loads through Sige3AppBase.Database, whereas Send and OperadorNome use
            // MioApplication.Database.
            var o = new SMS(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            o.Select(id);
            return o;
        }

        /// <summary>
        /// Casts the stored int both ways with no range check, so any stored value round-trips
        /// unchanged.
        /// </summary>
        public NotificacaoTipo NotificacaoTipos
        {
            get { return (NotificacaoTipo)base.NotificacaoTipos; }
            set { base.NotificacaoTipos = (int)value; }
        }
        public int NotificacaoTiposAsInt
        {
            get { return base.NotificacaoTipos; }
            set { base.NotificacaoTipos = value; }
        }
        public string DataEnvioAsStr
        {
            get
            {
                // The date is shown only when MioCompare.Dates returns -1 against the fixed
                // threshold; any other result gives an empty string.
                if (MioCompare.Dates(base.DataEnvio, new DateTime(2000, 1, 1)) == -1)
                    return MioConv.DateToStr(base.DataEnvio);
                else
                    return "";
            }
        }
        public string StatusAsStr
        {
            get
            {
                if (Cancelada)
                    return MioResources.Cancelada;
                else
                    return Status.ToString();
            }
        }
        /// <summary>
        /// Cache for OperadorNome; it is filled from USR on first read and not refreshed
        /// afterwards.
        /// </summary>
        Business.Config.Operadores.Operador _Operador = null;

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default:
                    break;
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

        public override IDBEntityListBase GetListInstance()
        {
            return new SMSList(this.Database);
        }

        public override string DisplayName
        {
            get
            {
                return "";
            }
        }

        public static void Send(SMSProcessamentos.SMSProcessamento processamento, Utilizador ut, string assunto, string texto, NotificacaoTipo notificacao)
        {
            var sms = new SMS(MioApplication.Database);
            sms.Numero = ut.Telemovel;
            sms.refUtilizador = ut.UtilizadorID;
            sms.refProcessamento = processamento.ID;
            sms.Assunto = assunto;
            sms.Text = texto;
            // Approval is the opposite of the message type's RequerAprovacao flag, and only
            // messages approved here get DataAprovacao.
            sms.Aprovada = !processamento.SMSMensagemTipo.RequerAprovacao;
            sms.Email = ut.Email;
            sms.NotificacaoTipos = notificacao;
            sms.Enviada = false;
            if (sms.Aprovada)
                sms.DataAprovacao = MioApplication.Now;
            // Insert below overwrites this with a fresh Now in any case.
            sms.DataCriacao = MioApplication.Now;
            sms.Insert();
        }

        public SMSStatus Status
        {
            get
            {
                // The order matters: a sent or approved message reports that state even when
                // refLastError is set, so ComErro appears only for unsent, unapproved messages.
                if (Enviada) return SMSStatus.Enviada;
                else if (Aprovada) return SMSStatus.Aprovada;
                else if (refLastError > 0) return SMSStatus.ComErro;
                else return SMSStatus.Criada;
            }
        }

        public string Destinatario
        {
            get
            {
                if (Utilizador == null) return "";
                return Utilizador.Nome;
            }
        }
        /// <summary>
        /// Resolves the user from refUtilizador on read; the setter writes the user's ID back into
        /// refUtilizador.
        /// </summary>
        QuabeLor.Data.Lazy<QuabeLor.Business.Utilizadores.Utilizador> _Utilizador = new QuabeLor.Data.Lazy<QuabeLor.Business.Utilizadores.Utilizador>(new QuabeLor.Business.Utilizadores.Utilizador(QuabeLor.Sige3.Business.Sige3AppBase.Database));
        public QuabeLor.Business.Utilizadores.Utilizador Utilizador
        {
            get { return _Utilizador.GetValue(refUtilizador); }
            set { _Utilizador.SetValue(value); refUtilizador = _Utilizador.ID; }
        }

        QuabeLor.Data.Lazy<QuabeLor.Business.SMSProcessamentos.SMSProcessamento> _SMSProcessamento = new QuabeLor.Data.Lazy<QuabeLor.Business.SMSProcessamentos.SMSProcessamento>(new QuabeLor.Business.SMSProcessamentos.SMSProcessamento(QuabeLor.Sige3.Business.Sige3AppBase.Database));
        public QuabeLor.Business.SMSProcessamentos.SMSProcessamento Processamento
        {
            get { return _SMSProcessamento.GetValue(refProcessamento); }
            set { _SMSProcessamento.SetValue(value); refProcessamento = _SMSProcessamento.ID; }
        }

        /// <summary>
        /// Every insert stamps DataCriacao, whatever value the caller set.
        /// </summary>
        public override long Insert()
        {
            DataCriacao = MioApplication.Now;
            return base.Insert();
        }

        public string OperadorNome
        {
            get
            {
                if (_Operador == null)
                {
                    _Operador = new Operador(MioApplication.Database);
                    // The operator is selected by the USR field, and this happens only while the
                    // cache is empty.
                    _Operador.Select(USR);
                }
                return _Operador.Nome;
            }
        }

        public string Tipo
        {
            get
            {
                // Gives an empty string when either the processing record or its message type is
                // missing.
                if (Processamento == null || Processamento.SMSMensagemTipo == null) return "";
                return Processamento.SMSMensagemTipo.Nome;
            }
        }
        public string UtilizadorNome
        {
            get
            {
                if (Utilizador == null) return "";
                return Utilizador.Nome;
            }
        }
        public string TextoCompleto
        {
            get
            {
                // Each non-empty part is followed by two carriage returns. For example, Assunto
                // "A" and Text "B" give "A\r\rB\r\r", and two empty parts give "".
                return
                    (!string.IsNullOrEmpty(Assunto) ? Assunto + "\r\r" : "") +
                    (!string.IsNullOrEmpty(Text) ? Text + "\r\r" : "");
            }
        }
    }
}
