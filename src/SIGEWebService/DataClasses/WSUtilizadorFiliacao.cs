/*
 * Wraps a UtilizadorFiliacao record for the web service. The parent fields read and write straight
 * through to the entity, while five contact fields are held only on the wrapper. After the record
 * itself is saved, InsertOrUpdate copies those five fields onto the Utilizador found through
 * refUtilizador and updates that user, so they reach storage only through that path.
 */
using QuabeLor.Business.UtilizadorFiliacaos;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;
using QuabeLor;
using QuabeLor.Strings;
using QuabeLor.Data;

namespace SIGEWebService.DataClasses
{
    public class WSUtilizadorFiliacao : UpdatableEntity<UtilizadorFiliacao>, IExternalEntity
    {
        /// <summary>
        /// A new wrapper starts with an empty UtilizadorFiliacao bound to the application database.
        /// </summary>
        public WSUtilizadorFiliacao()
        {
            Entity = new UtilizadorFiliacao(Sige3AppBase.Database);
        }

        public WSUtilizadorFiliacao(UtilizadorFiliacao iten)
            : base(iten)
        {
        }

        public string Pai                   { get { return Entity.Pai; } set { Entity.Pai = value; } }
        public string Mae                   { get { return Entity.Mae; } set { Entity.Mae = value; } }
        public string TelefonePai           { get { return Entity.TelefonePai; } set { Entity.TelefonePai = value; } }
        public string TelefoneMae           { get { return Entity.TelefoneMae; } set { Entity.TelefoneMae = value; } }
        public string TelemovelPai          { get { return Entity.TelemovelPai; } set { Entity.TelemovelPai = value; } }
        public string TelemovelMae          { get { return Entity.TelemovelMae; } set { Entity.TelemovelMae = value; } }
        public string LocalidadePai         { get { return Entity.LocalidadePai; } set { Entity.LocalidadePai = value; } }
        public string LocalidadeMae         { get { return Entity.LocalidadeMae; } set { Entity.LocalidadeMae = value; } }
        public string MoradaPai             { get { return Entity.MoradaPai; } set { Entity.MoradaPai = value; } }
        public string MoradaMae             { get { return Entity.MoradaMae; } set { Entity.MoradaMae = value; } }
        public string CodigoPostalPai       { get { return Entity.CodigoPostalPai; } set { Entity.CodigoPostalPai = value; } }
        public string CodigoPostalMae       { get { return Entity.CodigoPostalMae; } set { Entity.CodigoPostalMae = value; } }
        public string TelTrabalhoPai        { get { return Entity.TelTrabalhoPai; } set { Entity.TelTrabalhoPai = value; } }
        public string TelTrabalhoMae        { get { return Entity.TelTrabalhoMae; } set { Entity.TelTrabalhoMae = value; } }
        public string EmailPai              { get { return Entity.EmailPai; } set { Entity.EmailPai = value; } }
        public string EmailMae              { get { return Entity.EmailMae; } set { Entity.EmailMae = value; } }
        public string NIFPai                { get { return Entity.NIFPai; } set { Entity.NIFPai = value; } }
        public string NIFMae                { get { return Entity.NIFMae; } set { Entity.NIFMae = value; } }
        /// <summary>
        /// Links the record to its Utilizador; InsertOrUpdate uses it to load that user.
        /// </summary>
        public long refUtilizador           { get { return Entity.refUtilizador; } set { Entity.refUtilizador = value; } }

        /// <summary>
        /// This and the next four fields are held on the wrapper, not on Entity, so saving Entity
        /// does not store them.
        /// </summary>
        private string _EncEducacao;
        public string EncEducacao { get { return _EncEducacao; } set { _EncEducacao = value; } }

        private string _EncEmail;
        public string EncEmail { get { return _EncEmail; } set { _EncEmail = value; } }

        private string _TelCasa;
        public string TelCasa { get { return _TelCasa; } set { _TelCasa = value; } }

        private string _TelEmprego;
        public string TelEmprego { get { return _TelEmprego; } set { _TelEmprego = value; } }

        private string _Telemovel;
        public string Telemovel { get { return _Telemovel; } set { _Telemovel = value; } }

        /// <summary>
        /// Calls the base save first; only when it reports Ok is the user loaded and updated, so a
        /// failed save leaves the user untouched. EncEmail is written to the user's Email, and the
        /// returned result is the base save's result whatever the user update does.
        /// </summary>
        public override QuabeLor.Result<long> InsertOrUpdate(bool novo)
        {
            QuabeLor.Result<long> r = base.InsertOrUpdate(novo);

            if (r.Ok) {
                Utilizador u = Utilizador.GetByID(refUtilizador);
                u.EncEducacao = EncEducacao;
                u.TelCasa = TelCasa;
                u.Telemovel = Telemovel;
                u.TelEmprego = TelEmprego;
                u.Email = EncEmail;
                u.Update();
            }

            return r;
        }

    }
}
