using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Data;
using QuabeLor.Business.SMSs;
using QuabeLor.Business.Ocorrencias;

namespace QuabeLor.Business.OcorenciaUtilizadorSMSs
{
    /// <summary>
    /// Links a text message to an incident. Message details are read through the lazily loaded SMS.
    /// </summary>
    public class OcorenciaUtilizadorSMS : tblOcorrenciaUtilizadorSMS
    {
        /// <summary>
        /// Reset to none by CanUpdate and CanDelete.
        /// </summary>
        OcorenciaUtilizadorSMS.Errors Error;
        Ocorrencia ocorrencia;
        SMSs.SMS sms;

        public enum Errors
        {
            none
        }

        public OcorenciaUtilizadorSMS(Sige3Database db)
            : base(db)
        {

        }

        /// <summary>
        /// Returns null when no row has that ID.
        /// </summary>
        public static OcorenciaUtilizadorSMS GetByID(long id)
        {
            OcorenciaUtilizadorSMS os = new OcorenciaUtilizadorSMS(Sige3AppBase.Database);
            if (os.Select(id)) return os;
            return null;
        }

        public override string ErrorMsg() { return ErrorMsg(this.Error); }

        public string ErrorMsg(OcorenciaUtilizadorSMS.Errors error)
        {

            OcorenciaUtilizadorSMS.Errors err = error;
            switch (err)
            {
                default:
                    break;
            }
            // Every error code currently maps to an empty description.
            return "";
        }

        /// <summary>
        /// Indica se não ocorreu nenhum erro no preenchimento do item ao Criar/Alterar/Eliminar.
        /// </summary>
        public override bool NoError { get { return Error == Errors.none; } }

        /// <summary>
        /// Obtém se é possível alterar o objeto que representa a instância na Database.
        /// </summary>
        /// <returns>Verdadeiro se as condições para alterar se verificam,caso contrário Falso.</returns>
        public override bool CanUpdate()
        {
            Error = OcorenciaUtilizadorSMS.Errors.none;
            return NoError;
        }

        /// <summary>
        /// Obtém se é possível eliminar o objeto que representa a instância na Database.
        /// </summary>
        /// <returns>Verdadeiro se as condições para eliminar se verificam,caso contrário Falso.</returns>
        public override bool CanDelete()
        {
            Error = OcorenciaUtilizadorSMS.Errors.none;
            return NoError;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new OcorenciaUtilizadorSMSList(base.Database);
        }

        public override string DisplayName
        {
            // Returns an empty string when the message cannot be loaded.
            get { return s == null ? "" : s.UtilizadorNome; }
        }
        /// <summary>
        /// Obtem o processo do utilizador atribuido ao SMS
        /// </summary>
        public long Processo { get { return s == null || s.Utilizador == null ? 0 : s.Utilizador.Processo; } }
        /// <summary>
        /// Obtem a data de envio do SMS (Formatada)
        /// </summary>
        public string DataEnvio { get { return s == null ? "" : s.DataEnvioAsStr; } }
        /// <summary>
        /// Obtem a data de envio do SMS.
        /// </summary>
        public DateTime Envio { get { return s == null ? default(DateTime) : s.DataEnvio; } }
        /// <summary>
        /// Obtem a data de criação do SMS.
        /// </summary>
        public DateTime Criacao { get { return s == null ? default(DateTime) : s.DataCriacao; } }
        /// <summary>
        /// Obtem o assunto do SMS
        /// </summary>
        public string Assunto { get { return s == null ? "" : s.Assunto; } }
        /// <summary>
        /// Obtem o texto do SMS
        /// </summary>
        public string Texto { get { return s == null ? "" : s.Text; } }
        /// <summary>
        /// Obtem a ocorrencia atribuida ao SMS
        /// </summary>
        Ocorrencia Ocorrencia
        {
            // Loaded once by passing refOcorrenciaUtilizador to Ocorrencia.GetByID. A null result
            // is not cached.
            get
            {
                if (ocorrencia != null) return ocorrencia;
                ocorrencia = Ocorrencia.GetByID(Sige3AppBase.Database, this.refOcorrenciaUtilizador);
                return ocorrencia;
            }
        }
        /// <summary>
        /// Obtem o SMS atribuido a esta ocorrencia
        /// </summary>
        SMSs.SMS s
        {
            // Loaded once from refSMS. A null result is not cached, so the lookup repeats.
            get
            {
                if (sms != null) return sms;
                sms = SMSs.SMS.GetByID(refSMS);
                return sms;
            }
        }
    }
}
