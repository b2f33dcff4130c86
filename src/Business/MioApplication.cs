/*
 * Holds the application's shared static state: the workstation (posto), the application record,
 * the logged-in operator, the admin and QuabeLor flags, language data and a barcode reader. Most
 * lookups run once and are then cached in static fields. Each one prefers the values on
 * Sige3AppBase.Info and falls back to a database lookup through Sige3AppBase.Database. The login
 * methods check credentials and then assign Operador. That setter clears the admin and QuabeLor
 * flags, so the login methods set those flags only after the assignment.
 */
using System;
using QuabeLor.Utils;

using QuabeLor.Business.Cartoes;
using QuabeLor.Business.Licences;

using QuabeLor.Business.Documentos.Tipos;

using QuabeLor.Business.Config.RedeSIGE;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.Config.Aplicacoes;
using QuabeLor.Business.Config.Operadores;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Planos;
using QuabeLor.Business.MultiLanguage;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Utilizadores.Grupos;
using QuabeLor.Business.Hardware.Perifericos;
using QuabeLor.BusinessLayer.Config;
using System.Security.Cryptography;
using QuabeLor.Sige3.Business;
using QuabeLor.SIGE;
using QuabeLor.Business.Documentos.Recibos;
using QuabeLor.Business.NotasFaltas;
using QuabeLor.Business.Documentos;

namespace QuabeLor.Business
{
    public partial class MioApplication
    {

        public static System.Windows.Forms.Form MainForm;
        /// <summary>
        /// Starting at year 1800 makes the first read of Now refresh the offset, because the
        /// 10-minute test is then true.
        /// </summary>
        private static DateTime lastNowUpd = new DateTime(1800, 1, 1);
        private static DateTime nextNowUpd = new DateTime(1800, 1, 1);
        /// <summary>
        /// Offset between the application clock (Sige3AppBase.Now) and the local clock, added to
        /// DateTime.Now on every read of Now.
        /// </summary>
        private static TimeSpan dateDif;
        public static DateTime Now {
            get
            {
                // Math.Abs makes a local clock moved backwards also force a refresh. Example: if
                // Sige3AppBase.Now is 30 s ahead, dateDif is +30 s and every read for the next 10
                // minutes returns the local time plus 30 s.
                if (Math.Abs((DateTime.Now - lastNowUpd).TotalMinutes) > 10)
                {
                    lastNowUpd = DateTime.Now;
                    var appNow = Sige3AppBase.Now;
                    dateDif = appNow - lastNowUpd;
                }
                var result = DateTime.Now.Add(dateDif);

                return result;
            }
        }

        public static void DoEvents()
        {
            System.Windows.Forms.Application.DoEvents();
        }

        #region "SIGE"
        /// <summary>
        /// Each read builds a new SIGE.SIGE instance, so no state is kept between calls.
        /// </summary>
        public static SIGE.SIGE SIGE
        {
            get
            {
                return new SIGE.SIGE();
            }
        }

        public static QuabeLor.SIGE3.Application.SIGEServer.SIGEServer SIGEServer {
            get {
                return QuabeLor.SIGE3.Application.Application.SigeServer;
            }
        }
        #endregion

        #region "Certificação"
        /// <summary>
        /// Returns the certification text for documents, or an empty string when
        /// ConfigDocs.IsCertificado is false. The Licenca.Regiao == 3 test is checked before the
        /// IsUnicard test, so it wins when both hold.
        /// </summary>
        public static string Certificacao
        {
            get
            {
                if (ConfigDocs.IsCertificado)
                {
                    if (Licenca.Regiao == 3)
                    {
                        return "Processado por programa validado n.º 20/AGT/2019";
                    }
                    else if(Sige3AppBase.Instance.IsUnicard)
                        return "Processado por programa certificado nº 1511/AT";
                    else
                        return "Processado por programa certificado nº 963/AT";

                }
                else
                    return "";
            }
        }

        /// <summary>
        /// Short form of Certificacao, with the same branch order and the same empty result for
        /// uncertified setups.
        /// </summary>
        public static string CertificacaoMin
        {
            get
            {
                if (ConfigDocs.IsCertificado)
                {
                    if (Licenca.Regiao == 3)
                    {
                        return "N.º 20/AGT/2019";
                    }
                    else if (Sige3AppBase.Instance.IsUnicard)
                        return "Certificado nº 1511/AT";
                    else
                        return "Certificado nº 963/AT";

                }
                else
                    return "";
            }
        }

        #endregion "Certificação"

        #region "Postos"
        public static Posto PostoPC
        {
            get {
                return GetPosto();
            }
        }
        /// <summary>
        /// The first result is cached in _posto, taken from Sige3AppBase.Info.Computer when
        /// available and otherwise from Posto.GetThisPC. Later changes to Info.Computer are not
        /// seen until ClearPosto runs.
        /// </summary>
        private static Posto GetPosto()
        {
            if (_posto != null)
                return _posto;


            if (Sige3AppBase.Instance != null && Sige3AppBase.Info != null && Sige3AppBase.Info.Computer!=null)
                _posto= Sige3AppBase.Info.Computer;
            else
                _posto = Posto.GetThisPC(Sige3AppBase.Database);
            return _posto;
        }
        /// <summary>
        /// Returns 0 instead of throwing when no workstation could be resolved.
        /// </summary>
        public static Int64 PostoID
        {
            get
            {
                if (PostoPC == null)
                    return 0;
                return PostoPC.PostoID;
            }
        }

        public static string PostoNome
        {
            get
            {
                if (PostoPC == null)
                    return "";
                return PostoPC.Nome;
            }
        }

        /// <summary>
        /// Clears the cache here and, through Posto.SetNULL, inside Posto, so the next PostoPC read
        /// looks the workstation up again.
        /// </summary>
        public static void ClearPosto()
        {
            _posto = null;
            Posto.SetNULL();
        }

        #endregion "Postos"
        #region "Aplicacao"
        private static Aplicacao _aplicacao = null;
        /// <summary>
        /// SEM_TIPO means not yet set. The AplicacaoTipo getter then reads the type from
        /// Sige3AppBase.Info.Application.
        /// </summary>
        private static Types.Enums2.AplicacaoTipos _aplicacaoTipo= Types.Enums2.AplicacaoTipos.SEM_TIPO;

        public static Aplicacao Aplicacao
        {
            get
            {
                return GetApp();
            }
        }

        /// <summary>
        /// The database lookup uses _aplicacaoTipo, so AplicacaoTipo must be set before the first
        /// read when Sige3AppBase.Info has no Application. After the first read the result is
        /// cached, and setting AplicacaoTipo later does not change it.
        /// </summary>
        private static Aplicacao GetApp()
        {
            if (_aplicacao != null)
                return _aplicacao;

            if (Sige3AppBase.Instance != null && Sige3AppBase.Info!=null && Sige3AppBase.Info.Application!=null) {
                _aplicacao = Sige3AppBase.Info.Application;
                return _aplicacao;
            }

            _aplicacao = AplicacaoList.GetByTipo(Sige3AppBase.Database, _aplicacaoTipo);
            return _aplicacao;
        }

        public static Types.Enums2.AplicacaoTipos AplicacaoTipo {
            get
            {
                // Lazy fill from Info.Application.Tipo, which expects Sige3AppBase.Info and its
                // Application to be non-null at that point.
                if (_aplicacaoTipo == Types.Enums2.AplicacaoTipos.SEM_TIPO)
                    _aplicacaoTipo = Sige3AppBase.Info.Application.Tipo; 
                return _aplicacaoTipo;
            }
            set
            {
                _aplicacaoTipo=value;
            }
        }

        #endregion "Aplicacao"

        #region "Licenças"
        public static bool LicencaActiva(Types.Enums2.AplicacaoTipos tipo)
        {
            return true;
        }
        #endregion

        #region "Admin/QuabeLor"
        private static bool _isAdmin = false;
        private static bool _isQuabeLor = false;
        public static bool IsAdmin
        {
            get
            {
                return _isAdmin;
            }
        }

        public static bool IsQuabeLor
        {
            get
            {
                return _isQuabeLor;
            }
        }
        #endregion

        #region "Operador"
        private static Operador _operador;
        public static Operador Operador
        {
            get
            {
                return GetOperador();
            }
            set
            {
                SetOperador(value);
            }
        }

        /// <summary>
        /// The cached operator wins; otherwise it is taken from Sige3AppBase.Info.Operator, or from
        /// Operador.GetDefault when Instance, Info or Operator is missing.
        /// </summary>
        public static Operador GetOperador()
        {
            if (_operador != null)
                return _operador;

            if (_operador == null && (Sige3AppBase.Instance == null || Sige3AppBase.Info == null || Sige3AppBase.Info.Operator == null))
            {
                _operador = Operador.GetDefault(Sige3AppBase.Database);
            }
            else
                _operador = Sige3AppBase.Info.Operator;

            return _operador;
        }

        /// <summary>
        /// Clears the admin and QuabeLor flags before storing the operator, in both Info and the
        /// cache. Callers that grant those roles must set the flags after this call.
        /// </summary>
        public static void SetOperador(Operador op)
        {
            _isAdmin = false;
            _isQuabeLor = false;
            if (Sige3AppBase.Info != null)
                Sige3AppBase.Info.Operator = op;
            _operador = op;

        }

        /// <summary>
        /// Same as SetOperador but leaves _isAdmin and _isQuabeLor unchanged.
        /// </summary>
        public static void SetOperador2(Operador op)
        {
            if (Sige3AppBase.Info != null)
                Sige3AppBase.Info.Operator = op;
            _operador = op;
        }

        public static string OperadorNome
        {
            get
            {
                return GetOperadorNome();
            }
        }

        /// <summary>
        /// "---" stands in for a missing operator so that display code always gets text.
        /// </summary>
        private static string GetOperadorNome()
        {
            if (Operador == null)
                return "---";

            return Operador.Nome;
        }
        #endregion

        #region "Login"
        public static event Action<Utilizador> OnSetPassword;
     
        /// <summary>
        /// Admin login by two routes. A typed value equal to the stored setting logs in directly. A
        /// stored SHA-256 is matched by hashing the PIN with an empty salt. Either route switches
        /// to the default operator and sets IsAdmin.
        /// </summary>
        public static bool AdmLogin(string pin)
        {
            // The configured value is typed as it is stored, letter case and all; a stored SHA-256
            // (lowercase hex, as CalculateSha256 writes it) is matched only through the hash below.
            if (pin == Params.QUABELORADMIN && !System.Text.RegularExpressions.Regex.IsMatch(pin, "^[0-9a-f]{64}$"))
            {
                // Operador is assigned first because its setter clears _isAdmin; setting the flag
                // afterwards keeps it true.
                Operador = Operador.GetDefault(Sige3AppBase.Database);

                _isAdmin = true;
                _isQuabeLor = false;
                // A direct-match PIN that fails the admin complexity rule raises OnSetPassword
                // with null, meaning no Utilizador is attached.
                if (!Validacao.CheckPassComplexityAdmin(pin))
                    OnSetPassword?.Invoke(null);
                return true;
            }
            else if (Validacao.CalculateSha256(pin, "") == Params.QUABELORADMIN)
            {
                Operador = Operador.GetDefault(Sige3AppBase.Database);

                _isAdmin = true;
                _isQuabeLor = false;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Case-insensitive PIN match; on success the QuabeLor operator is loaded and IsQuabeLor is
        /// set after the Operador assignment.
        /// </summary>
        public static bool QuabeLorLogin(string pin)
        {
            if (pin.ToLower() == Params.QUABELORPIN.ToLower())
            {
                Operador = Operador.GetQuabeLor(Sige3AppBase.Database);

                _isAdmin = false;
                _isQuabeLor = true;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Login without a PIN. With userLogin true, a Utilizador without an Operador is accepted,
        /// and Params.OperadorGestorOcorrencias is used for the security check and as the session
        /// operator.
        /// </summary>
        public static bool Login(Utilizador ut, bool userLogin=false,bool checkSecurity=true)
        {
            // Flags are reset first, so any failed return below leaves the session without admin
            // or QuabeLor rights.
            _isAdmin = false;
            _isQuabeLor = false;

            if (ut == null || (ut.Operador == null && !userLogin))
                return false;


            // The workstation filter applies only to operator logins and tests
            // Sige3AppBase.Info.Computer.
            if (!userLogin && ut.Operador.PostoFilterActive)
            {
                if (!ut.Operador.CanEnterPosto(Sige3AppBase.Info.Computer))
                    return false;
            }

            if (checkSecurity)
            {
                // When security is checked, user logins are limited to users with
                // IsDirectorDeTurma.
                if(userLogin && !ut.IsDirectorDeTurma)
                {
                    return false;
                }

                SecurityResult sr = null;
                if(userLogin && ut.Operador==null)
                    sr = Sige3AppBase.CheckSecurityLoginApplicacao(SIGE.Params.OperadorGestorOcorrencias);
                else
                    sr = Sige3AppBase.CheckSecurityLoginApplicacao(ut.Operador);

                if (sr.NotOk)
                    return false;
            }

            if (userLogin && ut.Operador == null)
                Operador = SIGE.Params.OperadorGestorOcorrencias;
            else
                Operador=ut.Operador;
            return true;
        }

        /// <summary>
        /// PIN login: moves a plain stored PIN to a salted hash, checks the PIN, may ask for a
        /// password to be set, then runs the same workstation and security checks as the other
        /// Login overload.
        /// </summary>
        public static bool Login(Utilizador ut,string pin,bool userLogin = false)
        {
            _isAdmin = false;
            _isQuabeLor = false;
            int i;

            if (ut == null || (ut.Operador == null && !userLogin) || string.IsNullOrEmpty(pin))
                return false;

            // Migration step: the stored Pin counts as plain text only if it matches the entered
            // value and parses as an int. Example: stored "1234" with input "1234" gets a new salt
            // if it has none, is replaced by SHA-256("1234", salt) and is saved with Update.
            if (MioCompare.String(ut.Pin, pin) == 0
                && int.TryParse(ut.Pin, out i))// comparar em texto plano
            {
                if(string.IsNullOrEmpty(ut.Salt))
                    ut.Salt = Validacao.GenerateSalt();
                ut.Pin = Validacao.CalculateSha256(pin, ut.Salt);
                ut.Update();
            }


            // Without a Password, the hashed PIN must equal the stored Pin. With a Password, the
            // same salted hash must equal the Password instead.
            if (string.IsNullOrEmpty(ut.Password) && !(ut.Pin==Validacao.CalculateSha256(pin, ut.Salt)))
            {
                return false;
            } else if(!string.IsNullOrEmpty(ut.Password) && Validacao.CalculateSha256(pin, ut.Salt) != ut.Password)
            {
                return false;
            }


            // Reached only after the check above succeeded; users who still have no Password are
            // passed to OnSetPassword so one can be set.
            if (string.IsNullOrEmpty(ut.Password))
            {
                if (OnSetPassword != null)
                {
                    //Abrir form para definir a password com um admin
                    OnSetPassword(ut);
                }
            }


            if (!userLogin && ut.Operador.PostoFilterActive)
            {
                if (!ut.Operador.CanEnterPosto(Sige3AppBase.Info.Computer))
                    return false;
            }

            SecurityResult sr2 = null;
            if (userLogin && ut.Operador == null)
                sr2 = Sige3AppBase.CheckSecurityLoginApplicacao(SIGE.Params.OperadorGestorOcorrencias);
            else
                sr2 = Sige3AppBase.CheckSecurityLoginApplicacao(ut.Operador);

            if (sr2.NotOk)
                return false;

            if (userLogin && ut.Operador == null)
                Operador = SIGE.Params.OperadorGestorOcorrencias;
            else
                Operador = ut.Operador;
            return true;
        }	
        #endregion

        #region "Extras"
        /// <summary>
        /// Each read creates a new Params object.
        /// </summary>
        public static Params Params
        {
            get
            {
                return new Params();
            }
        }

        private static BarCodeReader _barCode;
        public static BarCodeReader BarCode
        {
            get
            {
                return GetBarCode();
            }
        }
        /// <summary>
        /// Created once on first use and shared afterwards.
        /// </summary>
        private static BarCodeReader GetBarCode()
        {
            if (_barCode != null)
                return _barCode;

            _barCode = new BarCodeReader();
            return _barCode;
        }

        /// <summary>
        /// Each GetID overload maps null to 0, so callers can store an ID without checking for null
        /// first.
        /// </summary>
        public static Int64 GetID(Cartao obj)
        {
            if (obj == null)
                return 0;

            return obj.CartaoID;
        }

        public static Int64 GetID(Plano obj)
        {
            if (obj == null)
                return 0;

            return obj.PlanoID;
        }

        public static Int64 GetID(Periodo obj)
        {
            if (obj == null)
                return 0;

            return obj.ProdPeriodoID;
        }

        public static Int64 GetID(TipoDocumentoSerie obj)
        {
            if (obj == null)
                return 0;

            return obj.TipoDocumentoSerieID;
        }

        public static Int64 GetID(Utilizador obj)
        {
            if (obj == null)
                return 0;

            return obj.UtilizadorID;
        }

        public static Int64 GetID(UtilizadorGrupo obj)
        {
            if (obj == null)
                return 0;

            return obj.UtilizadorGrupoID;
        }
        #endregion

        #region "Linguas"
        private static Linguas _linguas;
        /// <summary>
        /// Loaded with SelectAll on first read and cached; later database changes are not seen.
        /// </summary>
        public static Linguas Linguas
        {
            get
            {
                if (_linguas != null)
                    return _linguas;

                _linguas = new Linguas();
                _linguas.SelectAll();
                return _linguas;
            }
        }

        #endregion

        #region "Linguagem"

        //Linguagem a usar por defeito
        private static Language _lang;
        /// <summary>
        /// Resolved once through LanguageList.GetDefault and kept in _lang.
        /// </summary>
        public static Language LinguagemDefault
        {
            get
            {
                if (_lang != null)
                    return _lang;

                _lang = LanguageList.GetDefault();
                return _lang;
            }
        }
        #endregion
    }
}
