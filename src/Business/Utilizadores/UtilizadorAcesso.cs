/*
 * Wraps one access record row with typed enum views over its integer columns, text and 20-pixel
 * icon properties for grid display, and lazily loaded related objects (user, local, access point,
 * posto, card). Each related object is cached in a private field, and for user, local and access
 * point the cache is dropped whenever its ref id is assigned. GetValidacao is a static check that
 * returns an AccessValidation for a movement. Both RegisterAcesso overloads copy an AccessResults
 * into a new record and then run, in this order: parking movement, rule consumption, insert,
 * companion movement, access event and attendance clock entry.
 */
using System;
using QuabeLor.Types;
using QuabeLor.Types.Enums2;
using QuabeLor.Data.Sige3;
using QuabeLor.Applications;
using System.Data;
using QuabeLor.Resources;
using QuabeLor.Data;
using System.Drawing.Printing;
using System.Drawing;
using QuabeLor.Business.TempoIO;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Config;
using QuabeLor.Business.Cartoes;
using QuabeLor.Business.ControloAcessos.Results;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Strings;
using QuabeLor.Sige3.Business;
namespace QuabeLor.Business.Utilizadores
{
    public class UtilizadorAcesso : tblUtilizadorAcesso
    {
        /// <summary>
        /// Filled by GetPosto from PC on the first read of Posto.
        /// </summary>
        private QuabeLor.Business.Config.RedeSIGE.Postos.Posto _posto;
        #region ctor
        /// <summary>
        /// Lazily loaded related rows. The ref setters below set them back to null, so the next
        /// read queries again with the new id.
        /// </summary>
        private Utilizador _utilizador;
        private AcessoLocal _local;
        private AcessoPonto _AcessoPonto;
        private QuabeLor.Business.Cartoes.Cartao _cartao;
        /// <summary>
        /// Codes read by ErrorMsg. The value none means there is no error.
        /// </summary>
        public enum Errors
        {
            none,
            UtilizadorNull,
            TipoUnknown,
            LocalNull,
        }

        public UtilizadorAcesso.Errors Error;

        /// <summary>
        /// Width and height in pixels of every icon this class returns through resizeBitmap.
        /// </summary>
        private int sizeforGrid = 20;

        /// <summary>
        /// Sets defaults so an unfilled record has zero ids, UPD, Data and Hora at MioTime.Now,
        /// InOut Valid, TipoAcesso Invalid and empty Motivo and Obs rather than null strings.
        /// </summary>
        public UtilizadorAcesso(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            refUtilizador = 0;
            InOut = AccessTypes.Valid;
            Data = MioTime.Now;
            Hora = MioTime.Now;
            refLocal = 0;
            Manual = false;
            Motivo = "";
            Obs = "";
            TipoAcesso = AccessValidation.Invalid;
        }
        #endregion

        #region Validacoes


        public Bitmap IconeAcesso
        {
            get
            {
                return GetIconeAcesso();
            }           
        }

        /// <summary>
        /// Returns icon_yes when TipoAcesso is Invalid and Cancel otherwise, which matches Permit
        /// treating Invalid as allowed. Each call draws a new bitmap, and nothing is cached.
        /// </summary>
        private System.Drawing.Bitmap GetIconeAcesso()
        {
           
                
            if (this.TipoAcesso == QuabeLor.Types.Enums2.AccessValidation.Invalid)
            {
                return resizeBitmap(QuabeLor.Resources.Properties.Resources.icon_yes.ToBitmap(), sizeforGrid, sizeforGrid);
            }
            else
            {
                return resizeBitmap(QuabeLor.Resources.Properties.Resources.Cancel.ToBitmap(), sizeforGrid, sizeforGrid);
            }
        }

        public Bitmap IconeSentido
        {
            get
            {
                return GetIconeSentido();
            }
        }

        /// <summary>
        /// Valid, the value RegisterAcesso stores for attendance records, shows icon_retry. Entry
        /// shows ComAcessoIn, and any other value shows ComAcessoOut.
        /// </summary>
        private System.Drawing.Bitmap GetIconeSentido()
        {
            if (this.InOut == QuabeLor.Types.Enums2.AccessTypes.Valid)
            {
                return resizeBitmap(QuabeLor.Resources.Properties.Resources.icon_retry.ToBitmap(), sizeforGrid, sizeforGrid);
            }
            else if (this.InOut == QuabeLor.Types.Enums2.AccessTypes.Entry)
            {
                return resizeBitmap(QuabeLor.Resources.Properties.Resources.ComAcessoIn.ToBitmap(), sizeforGrid, sizeforGrid);
            }
            else
            {
                return resizeBitmap(QuabeLor.Resources.Properties.Resources.ComAcessoOut.ToBitmap(), sizeforGrid, sizeforGrid);
            }
        }

        /// <summary>
        /// Stretches b onto a new bitmap of the given size without keeping the aspect ratio. Only
        /// the Graphics is disposed. The returned bitmap is the caller's, and b is left as it was.
        /// </summary>
        public Bitmap resizeBitmap(Bitmap b, int nWidth, int nHeight)
        {
            Bitmap result = new Bitmap(nWidth, nHeight);
            using (Graphics g = Graphics.FromImage((System.Drawing.Image)result))
            {
                g.DrawImage(b, 0, 0, nWidth, nHeight);
            }
            return result;
        }

        /// <summary>
        /// Typed view over the integer InOut column. An enum cast does not check that the stored
        /// int is a defined AccessTypes member.
        /// </summary>
        public AccessTypes InOut
        {
            get
            {
                return (AccessTypes)base.InOut;
            }
            set
            {
                base.InOut = (int)value;
            }
        }

        /// <summary>
        /// Raw integer access to the same column that InOut reads and writes.
        /// </summary>
        public int InOutAsInt
        {
            get
            {
                return base.InOut;
            }
            set
            {
                base.InOut = value;
            }
        }

        public string InOutAsStr
        {
            get
            {
                return InOut.ToString();
            }
        }

        /// <summary>
        /// Typed view over the integer TipoAcesso column. Like InOut, the cast accepts any stored
        /// int.
        /// </summary>
        public AccessValidation TipoAcesso
        {
            get
            {
                return (AccessValidation)base.TipoAcesso;
            }
            set
            {
                base.TipoAcesso = (int)value;
            }
        }

        public int TipoAcessoAsInt
        {
            get
            {
                return base.TipoAcesso;
            }
            set
            {
                base.TipoAcesso = value;
            }
        }

        public UtilizadorAcesso Me
        {
            get
            {
                return this;
            }
        }
        
        
        public string TipoAcessoAsStr
        {
            get
            {
                return TipoAcesso.ToString();
            }
        }

        public string DataAsStr
        {
            get
            {
                return QuabeLor.MioConv.DateToStr(this.Data, "");
            }
        }

        public string HoraAsStr
        {
            get
            {
                return QuabeLor.MioConv.TimeToStr(Hora);
            }
        }

        #endregion

        #region Utilizador

        public Utilizador Utilizador
        {
            get
            {
                return GetUtilizador();
            }
            set
            {
                SetUtilizador(value);
            }
        }

        /// <summary>
        /// Returns the cached user if there is one, or selects by refUtilizador. When the select
        /// fails the cache stays null, so every later read queries the database again.
        /// </summary>
        private Utilizador GetUtilizador()
        {
            if (_utilizador != null) return _utilizador;
            _utilizador = new Utilizador(Database);

            if (_utilizador.Select(refUtilizador) == false)
            {
                _utilizador = null;
            }

           
            return _utilizador;
        }

        /// <summary>
        /// Stores only the id. Because the refUtilizador setter drops the cache, the next
        /// Utilizador read reloads the user from the database rather than returning value itself.
        /// </summary>
        private void SetUtilizador(Utilizador value)
        {
            if (value == null)
                refUtilizador = 0;
            else
                refUtilizador = value.UtilizadorID;
        }

        /// <summary>
        /// Clearing _utilizador here keeps the cached user in step with the id, whatever path
        /// assigns it.
        /// </summary>
        public override long refUtilizador
        {
            get
            {
                return base.refUtilizador;
            }
            set
            {
                base.refUtilizador = value;
                _utilizador = null;
            }
        }
        #endregion

        #region Local
        public string UtilizadorNome
        {
            get
            {
                return GetUtilizadorNome();
            }
        }

        /// <summary>
        /// Returns an empty string when no user row is found.
        /// </summary>
        private string GetUtilizadorNome()
        {
            if (Utilizador == null)
                return "";
            else
                return Utilizador.Nome;
        }
        public AcessoLocal Local
        {
            get
            {
                return GetLocal();
            }
            set
            {
                SetLocal(value);
            }
        }

        /// <summary>
        /// Same caching as GetUtilizador, keyed on refLocal.
        /// </summary>
        private AcessoLocal GetLocal()
        {
            if (_local != null) return _local;
            _local = new AcessoLocal(Database);
            if (_local.Select(refLocal) == false)
            {
                _local = null;
            }
            return _local;
        }

        private void SetLocal(AcessoLocal value)
        {
            if (value == null)
                refLocal = 0;
            else
                refLocal = value.ID;
        }

        /// <summary>
        /// Assigning refLocal drops the cached local so Local reloads it.
        /// </summary>
        public override long refLocal
        {
            get
            {
                return base.refLocal;
            }
            set
            {
                base.refLocal = value;
                _local = null;
            }
        }

        public string LocalNome
        {
            get
            {
                return GetLocalNome();
            }
        }

        /// <summary>
        /// Falls back in order: the local's name, then an empty string for automatic records, then
        /// the posto name for manual records.
        /// </summary>
        private string GetLocalNome()
        {
            if (Local != null)
                return Local.Nome;
            else if (Manual == false)
                return "";
            else
                return PostoNome;
        }

        #endregion
        #region PontoAcesso
        public AcessoPonto AcessoPonto
        {
            get
            {
                return GetAcessoPonto();
            }
            set
            {
                SetAcessoPonto(value);
            }
        }

        /// <summary>
        /// Same caching as GetUtilizador, keyed on refPontoAcesso.
        /// </summary>
        private AcessoPonto GetAcessoPonto()
        {
            if (_AcessoPonto != null) return _AcessoPonto;
            _AcessoPonto = new AcessoPonto(Database);
            if (_AcessoPonto.Select(refPontoAcesso) == false)
            {
                _AcessoPonto = null;
            }
            return _AcessoPonto;
        }

        private void SetAcessoPonto(AcessoPonto value)
        {
            if (value == null)
                refPontoAcesso = 0;
            else
                refPontoAcesso = value.ID;
        }

        /// <summary>
        /// Assigning refPontoAcesso drops the cached access point so AcessoPonto reloads it.
        /// </summary>
        public override long refPontoAcesso
        {
            get
            {
                return base.refPontoAcesso;
            }
            set
            {
                base.refPontoAcesso = value;
                _AcessoPonto = null;
            }
        }

        public string PontoAcessoNome
        {
            get
            {
                return GetPontoAcessoNome();
            }
        }

        /// <summary>
        /// Uses the same fallback as GetLocalNome: the point's name, empty for automatic records,
        /// otherwise PostoNome.
        /// </summary>
        private string GetPontoAcessoNome()
        {
            if (AcessoPonto != null)
                return AcessoPonto.Nome;
            else if (Manual == false)
                return "";
            else
                return PostoNome;
        }
        #endregion

        #region Posto
        public Posto Posto
        {
            get
            {
                return GetPosto();
            }
        }

        /// <summary>
        /// Looks up the posto by PC. When Posto.Select returns null, nothing is cached and the next
        /// read tries again.
        /// </summary>
        private Posto GetPosto()
        {
            if (_posto == null)
                _posto = Posto.Select(Database,PC);
            return _posto;
        }

        public string PostoNome
        {
            get
            {
                if (Posto == null)
                    return "";
                else
                    return Posto.Nome;
            }
        }
        #endregion

        /// <summary>
        /// True for manual records and for any record whose TipoAcesso is Invalid. RegisterAcesso
        /// stores Invalid when AccessResults.Permit is true, so this reads back that decision.
        /// </summary>
        public bool Permit
        {
            get
            {
                return this.Manual || TipoAcesso == AccessValidation.Invalid;
            }
        }

        /// <summary>
        /// Automatic records report "SIGE" whatever the column holds. The setter always writes the
        /// column.
        /// </summary>
        public string Operador
        {
            get
            {
                if (Manual)
                    return base.Operador;
                else
                    return "SIGE";
            }
            set
            {
                base.Operador = value;
            }
        }

        /// <summary>
        /// Loads the card by refCartao through Cartao.GetByID without passing Database. A non-null
        /// result is cached and kept from then on.
        /// </summary>
        public QuabeLor.Business.Cartoes.Cartao Cartao
        {
            get
            {
                if (_cartao != null) return _cartao;

                _cartao = QuabeLor.Business.Cartoes.Cartao.GetByID(refCartao);

                return _cartao;
            }

        }

        public string CartaoNumero
        {
            get
            {
                if (Cartao == null)
                    return "";
                else
                    return Cartao.CardNumber.ToString();
            }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone shares the cached related objects
        /// with the original until either one's ref id is reassigned.
        /// </summary>
        public UtilizadorAcesso Clone()
        {
            return (this.MemberwiseClone() as UtilizadorAcesso);
        }



        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        /// <summary>
        /// Maps an error code to its resource message. none and any unlisted code give an empty
        /// string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.TipoUnknown:
                    return MioResources.Falta_indicar_o_tipo_de_acesso;
                case Errors.UtilizadorNull:
                    return MioResources.UtilizadorNaoExiste;
                case Errors.LocalNull:
                    return MioResources.Falta_indicar_o_local;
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
        /// Resets Error to none and runs no checks, so with this code it returns true.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;

            return (NoError);
        }

        /// <summary>
        /// Same as CanUpdate: resets Error and returns true.
        /// </summary>
        public override bool CanDelete()
        {
            Error = Errors.none;

            return (NoError);
        }

        public override long Insert()
        {
            return base.Insert();
        }

        #region functions

        /// <summary>
        /// Checks run in order, and the first one that settles the question returns.
        /// </summary>
        public static AccessValidation GetValidacao(long userid, long refacessoponto, int movimento, long localid, DateTime data)
        {
            // When attendance control is off or the attendance module is not licensed, returns
            // Invalid without reading any rows.
            if (MioApplication.SIGE.Sistema.Params.ControlaAssiduidade == false || QuabeLor.Business.Licences.Licenca.CheckModuloAssiduidade() == false)
            {
                return AccessValidation.Invalid; 
            }

            // Direct rights of the user on the point are checked first. Only when there are none
            // does the code consult group rights on the point, and the user must belong to one of
            // those groups.
            AcessosUtilizadorList list = new AcessosUtilizadorList(Sige3AppBase.Database);
            list.SelectByUtilizadorPonto(userid, refacessoponto);

            if (list.Count == 0)
            {
                UtilizadorGrupoAcessosList lista = new UtilizadorGrupoAcessosList(Sige3AppBase.Database);
                lista.SelectByrefAcessoPonto(refacessoponto);
                if (lista.Count == 0)
                {
                    return AccessValidation.Invalid;
                }
                Utilizador ut = Utilizador.GetByID(userid);
                if (!lista.ExisteGrupo(ut.Grupos))
                    return AccessValidation.Invalid;
            }

            // Entries return Valid right after the rights checks. Only other movements reach the
            // time rule below.
            if (movimento == (int)AccessTypes.Entry)
                return AccessValidation.Valid;

            
            
            // IN ou OUT
            AcessoLocalUtilizadorList locallist = new AcessoLocalUtilizadorList(Sige3AppBase.Database);

            // The first row for this user and local is the reference. With no row the movement is
            // allowed as Valid.
            locallist.SelectRowByUtilizadorLocal(userid, localid);

            if (locallist.Count == 0)
                return AccessValidation.Valid; // Permite

            // A movement of the same type as the reference row returns Valid straight away.
            if(locallist[0].AcessoTipo == movimento)
                return AccessValidation.Valid;


            // Without a maximum working time for the user, SetRegistoValidoAnterior is called for
            // this user, date, local and posto, and Invalid is returned.
            object horatrabalho = Sige3AppBase.Database.PropertiesProvider.GetMaxHoraTrabalho(userid);
            if (horatrabalho == null || horatrabalho.GetType() == typeof(DBNull))
            {
                Sige3AppBase.Database.PropertiesProvider.SetRegistoValidoAnterior(userid, data, localid, MioApplication.PostoID);
                return AccessValidation.Invalid;
            }

            // Elapsed time since the reference row. For example, horatrabalho 8 allows 480
            // minutes: with a reference at 08:00, data at 17:00 gives 540 minutes and returns
            // Valid, while data at 15:00 gives 420 and returns Invalid. The cast needs the
            // provider to return a boxed double.
            TimeSpan nMinutes = data - locallist[0].Data;
                
            if (nMinutes.TotalMinutes > ((double)horatrabalho * 60.0))
                return AccessValidation.Valid;

            return AccessValidation.Invalid;
        }


        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new UtilizadorAcessoList(Database);
        }

        public override string DisplayName
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Builds a record from a card read. A null card leaves refUtilizador and refCartao at 0.
        /// </summary>
        public static void RegisterAcesso(QuabeLor.Business.Cartoes.Cartao card, AccessTypes io, DateTime dt, DateTime ht, long local, bool manual, AccessResults res, string obs, string operador, long grupoID, AcessoPonto ap, bool relogioponto)
        {
            UtilizadorAcesso nua = new UtilizadorAcesso(Sige3AppBase.Database);

            if (card != null)
                nua.refUtilizador = card.refUtilizador;
            else
                nua.refUtilizador = 0;


            nua.Hora = ht;
            nua.Data = dt;
            nua.refLocal = local;
            nua.Manual = manual;
            nua.Motivo = res.Motivo;
            nua.Obs = obs;
            nua.Operador = operador;

            if (card != null) nua.refCartao = card.CartaoID; else nua.refCartao = 0;
            nua.refGrupoUtilizador = res.GrupoUtilizadorID;

            if (ap != null)
                nua.refPontoAcesso = ap.AcessoPontoID;
            else
                nua.refPontoAcesso = 0;

            // Must run after refPontoAcesso and refUtilizador are set on nua, because it reads
            // them from there.
            bool isAssiduidade = IsAssiduidade(relogioponto, nua.refPontoAcesso, nua.refUtilizador);


            // Attendance records store InOut Valid, while the real io still goes to the parking
            // movement, rule consumption and RelogioRegisto.
            if (isAssiduidade == true)
                nua.InOut = AccessTypes.Valid;
            else
                nua.InOut = io;

            // The stored value is inverted against res.Permit: false stores Valid and true stores
            // Invalid. Permit and the icons read it back that way.
            if (res.Permit == false)
                nua.TipoAcesso = AccessValidation.Valid;
            else
                nua.TipoAcesso = AccessValidation.Invalid;

            nua.ContaLotacao = res.ContaLotacao;

            // Se foi pelo parque então faz movimento do parque
            if (res.RegistaMovimentoPP)
            {
                AcessoParque.RegistaMovimento(nua.refUtilizador, res.Regra, dt, io);
            }

            // For prepaid rules, DiasUsados grows only when the last access fell on a different
            // calendar day from this record. For example, a last access at 18:00 one day and this
            // one at 08:00 the next adds 1, and another at 12:00 that same day adds nothing.
            // UltimoAcesso is saved on every access.
            if (res.registaMovimentoPrePago)
            {
                if (res.AcessoRegraUtilizador.UltimoAcesso.Date != nua.Data.Date)
                    res.AcessoRegraUtilizador.DiasUsados += 1;

                res.AcessoRegraUtilizador.UltimoAcesso = nua.Data;
                res.AcessoRegraUtilizador.Update();
            }

            // The rule id comes from the per-user rule when present, otherwise from the general
            // rule. With neither, refAcessoRegra is not assigned.
            if (res.RegraUtilizador != null)
                nua.refAcessoRegra = res.RegraUtilizador.refAcessoRegra;
            else if (res.AcessoRegra != null)
                nua.refAcessoRegra = res.AcessoRegra.AcessoRegraID;





            // Only entries consume a use of the per-user rule, and this happens before the record
            // is inserted.
            if (res.RegraUtilizador != null)
            {
                if (io == AccessTypes.Entry)
                {
                    res.RegraUtilizador.AddComsumo();
                }
            }
                
            // The insert must come before the companion and event steps, which use the new
            // record's id.
            nua.Insert();

            if (res.UserAccessResults != null && res.UserAccessResults.Acompanhante > 0)
            {
                if (res.UserAccessResults.Chamada != null)
                    res.UserAccessResults.Chamada.RegistarSaida((int)QuabeLor.Business.Acessos.AcompanhanteChamada.Estados.Confirmada, nua.UtilizadorAcessoID);

                QuabeLor.Business.Acessos.AcessoAcompanhante.RegistaMovimento(nua.ID, res.UserAccessResults.Acompanhante);
            }

            // An empty obs is replaced by res.Motivo only for the event. The stored record keeps
            // the Obs value set above.
            if (obs == "")
                obs = res.Motivo;

            AcessoEvento.Registar(nua.refPontoAcesso, nua.refCartao, nua.refUtilizador, nua.Data, obs, (int) nua.TipoAcesso, (int) nua.InOut);

            // A null result from RelogioRegisto is only logged. The access record stays inserted
            // and no exception is raised.
            if (isAssiduidade)
            {
                if (RelogioRegisto.Registar(nua.refUtilizador, nua.Data, nua.refPontoAcesso, io, false, "") == null)
                {
                    MioApplicationBase.Log("TransferToUser erro a inserir em relógio de ponto ", System.Diagnostics.EventLogEntryType.Error);
                }
            }
        }

        /// <summary>
        /// Returns false when attendance control is off or unlicensed, and true for any time-clock
        /// call. Otherwise it returns true when the stored flag for this point and user is above 0.
        /// A null or DBNull flag gives false, and the cast needs a boxed int.
        /// </summary>
        private static bool IsAssiduidade(bool relogioponto, long pontoid, long userid)
        {
            if (MioApplication.SIGE.Sistema.Params.ControlaAssiduidade == false || QuabeLor.Business.Licences.Licenca.CheckModuloAssiduidade() == false)
            {
                return false;
                
            }

            if (relogioponto)
                return true;

            object val = Sige3AppBase.Database.PropertiesProvider.GetPontoUtilizadorIsAssiduidade(pontoid, userid);
            if (val == null || val == DBNull.Value)
                return false;

            int isAssiduidade = (int)val;

            if (isAssiduidade > 0)
                return true;

            return false;
        }

        /// <summary>
        /// Overload for a known user, which must not be null because its UtilizadorID is read. It
        /// differs from the card overload: refCartao is set only when the user has a card,
        /// ContaLotacao and prepaid counters are not touched, res.Info is linked, and the record is
        /// returned.
        /// </summary>
        public static UtilizadorAcesso RegisterAcesso(Utilizador ut,  AccessTypes io, DateTime dt, DateTime ht, long local, bool manual, AccessResults res, string obs, string operador, long grupoID, AcessoPonto ap, bool relogioponto)
        {
            UtilizadorAcesso nua = new UtilizadorAcesso(Sige3AppBase.Database);

            nua.refUtilizador = ut.UtilizadorID;

            nua.Hora = ht;
            nua.Data = dt;
            nua.refLocal = local;
            nua.Manual = manual;
            nua.Motivo = res.Motivo;
            nua.Obs = obs;
            nua.Operador = operador;

            if (ut.Cartao != null)
                nua.refCartao = ut.Cartao.CartaoID;
            nua.refGrupoUtilizador = res.GrupoUtilizadorID;

            if (ap != null)
                nua.refPontoAcesso = ap.AcessoPontoID;
            else
                nua.refPontoAcesso = 0;

            bool isAssiduidade = IsAssiduidade(relogioponto, nua.refPontoAcesso, nua.refUtilizador);


            if (isAssiduidade == true)
                nua.InOut = AccessTypes.Valid;
            else
                nua.InOut = io;

            if (res.Permit == false)
                nua.TipoAcesso = AccessValidation.Valid;
            else
                nua.TipoAcesso = AccessValidation.Invalid;


            // Se foi pelo parque então faz movimento do parque
            if (res.RegistaMovimentoPP)
            {
                AcessoParque.RegistaMovimento(nua.refUtilizador, res.Regra, dt, io);
            }

            if (res.RegraUtilizador != null)
                nua.refAcessoRegra = res.RegraUtilizador.refAcessoRegra;
            else if (res.AcessoRegra != null)
                nua.refAcessoRegra = res.AcessoRegra.AcessoRegraID;

            

            if (res.RegraUtilizador != null)
            {
                if (io == AccessTypes.Entry)
                {
                    res.RegraUtilizador.AddComsumo();
                }
            }

            nua.Insert();

           
            if (res.UserAccessResults != null && res.UserAccessResults.Acompanhante > 0)
            {
                if (res.UserAccessResults.Chamada != null)
                    res.UserAccessResults.Chamada.RegistarSaida((int)QuabeLor.Business.Acessos.AcompanhanteChamada.Estados.Confirmada, nua.UtilizadorAcessoID);

                QuabeLor.Business.Acessos.AcessoAcompanhante.RegistaMovimento(nua.ID, res.UserAccessResults.Acompanhante);
            }


            if (obs == "")
            obs = res.Motivo;

            AcessoEvento.Registar(nua.refPontoAcesso, nua.refCartao, nua.refUtilizador, nua.Data, obs, (int)nua.TipoAcesso, (int)nua.InOut);

            if (isAssiduidade)
            {
                if (RelogioRegisto.Registar(nua.refUtilizador, nua.Data, nua.refPontoAcesso, io, false, "") == null)
                {
                    MioApplicationBase.Log("TransferToUser erro a inserir em relógio de ponto ", System.Diagnostics.EventLogEntryType.Error);
                }
            }


            // Linked after the insert, because it needs the new record's id.
            if (res.Info != null)
            {
                res.Info.refUtilizadorAcesso = nua.UtilizadorAcessoID;
                res.Info.UpdateOrInsert();
            }

            return nua;
        }

        /// <summary>
        /// Returns null when no row has this id.
        /// </summary>
        internal static UtilizadorAcesso GetByID(long id)
        {
            UtilizadorAcesso ut = new UtilizadorAcesso(Sige3AppBase.Database);
            if (ut.Select(id))
                return ut;
            else
                return null;
            
        }
        #endregion
    }
}
