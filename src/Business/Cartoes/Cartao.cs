/*
 * Models an access card row on top of tblCartao, with lazily cached links to its user, card type
 * and establishment, and rules for how cards move between the states Pedido, Activo, Bloqueado and
 * Eliminado. Atribuir and Libertar give a card to a user or take it back, and they block or
 * restore that user's other cards according to the MultiCartao parameter. Insert, Update and
 * EstabelecimentoUpdate save the row after filling in a default type, writing TableCache and
 * recording history; Insert and Update first pass the CanUpdate validation. The keyed Update and
 * Insert overloads compare a key with ChaveSegura to decide whether to save and whether to raise
 * the hash flag that CalcularHash reports. Static lookups find cards by serial, number or user,
 * and most of them return only an Activo card.
 */
using System;
using System.Linq;
using QuabeLor.Business;
using QuabeLor.Business.Entidades;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor;
using QuabeLor.Types.Enums2;
using QuabeLor.Types.Enums;
using QuabeLor.Data;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Business;
using SIGEWebService.DataClasses;
using QuabeLor.Hardware;
using QuabeLor.Business.Cartoes.Hardware;
using QuabeLor.Business.Hardware.Perifericos;
using QuabeLor.Applications;
using QuabeLor.Business.Utilizadores.Grupos;
using QuabeLor.Business.Turmas;
using QuabeLor.Business.Biometria.ActivitySync;
using QuabeLor.Strings;

namespace QuabeLor.Business.Cartoes
{
    /// <summary>
    /// The property names are plain strings, so renaming any of these properties will not be caught
    /// by the compiler and must be mirrored here by hand.
    /// </summary>
    [BioInfo("deleted", "Serial", "DataValidade", "ValidadeActiva", "refUtilizador", "CardNumber", "Estado","BCartaoTipo")]
    public class Cartao : tblCartao ,ISecTables, ItblCartao
    {
        /// <summary>
        /// Atribuir and Libertar pass this value as the key for Substituicao and Visitante cards.
        /// Update(string) and Insert(string) compare their key with it: a match sets _updatehash
        /// before saving, while any other non-empty key skips the save altogether.
        /// </summary>
        private const string ChaveSegura = "<SECURE_KEY>";

        /// <summary>
        /// Caches the establishment loaded by Entidade. The refEstablecimento setter clears it so
        /// that the next read reloads it.
        /// </summary>
        Entidades.Establecimento _Entidade = null;

        /// <summary>
        /// Cache used only by GetForcedUtilizador. Neither ClearPointers nor the refUtilizador
        /// setter resets it, so once it is loaded it stays for the life of this object.
        /// </summary>
        Utilizador _forcedutilizador = null;
        /// <summary>
        /// Cache behind Utilizador. The refUtilizador setter, ClearPointers, UtilizadorRefresh and
        /// SetAtribuir all clear it.
        /// </summary>
        Utilizador _utilizador = null;

        CartaoTipo _tipo = null;
        /// <summary>
        /// Shared by every instance and filled on the first read of DefaultTipo.
        /// </summary>
        static CartaoTipo _defaultTipo = null;

        /// <summary>
        /// CanUpdate and CanDelete reset this and then set it, and NoError and ErrorMsg() read it.
        /// It therefore describes only the most recent validation.
        /// </summary>
        public Errors Error = Errors.none;

        /// <summary>
        /// One reader shared by the whole process, created on the first access to CardReader.
        /// </summary>
        static CardReader _cardReader = null;
        /// <summary>
        /// ErrorMsg(Errors) maps each value except none to a resource message. none and any
        /// unmapped value give an empty string.
        /// </summary>
        public enum Errors
        {
            none,
            CardNumberInvalid,
            CardNumberNotUnic,
            TipoInvalid,
            UserNotNull,
            CardRequested,
            ValidadeInvalid,
            CardLenInvalid
        }

        /// <summary>
        /// The defaults do not pass CanUpdate as they stand: CardNumber 0 fails with
        /// CardNumberInvalid and TipoAsInt 0 fails with TipoInvalid. Insert validates before
        /// FillDefaultValues runs, so a caller must set a number and a type before saving. Validity
        /// runs one year from the moment of construction, and BCartaoTipo 1 makes BypassCard true.
        /// </summary>
        public Cartao(Sige3Database db) : base(db)
        {
            this.deleted = Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;

            this.Serial = "";
            this.DataEmissao = MioTime.Now;
            this.DataValidade = DataEmissao.AddYears(1);
            this.ValidadeActiva = true;

            this.refUtilizador = 0;
            this.CardNumber = 0;

            this.TipoAsInt = 0;

            this.AutoBlock = false;
            this.AutoBlockData = MioTime.Now;
            this.BCartaoTipo = 1;
        }


        /// <summary>
        /// A null or DBNull result means the table has no numbers yet, and 0 is returned. The final
        /// cast is an unboxing cast, so the provider has to hand back a boxed long.
        /// </summary>
        internal static long GetLastNumber()
        {
            var maxNumber = Sige3AppBase.Database.PropertiesProvider.CartaoMaxNumber();
            if (maxNumber == null || maxNumber.GetType() == typeof(DBNull))
                return 0;
            return (long)maxNumber;
        }





        /// <summary>
        /// Only BCartaoTipo 1 reads as true. The setter writes only 0 or 1. Insert overwrites
        /// BCartaoTipo from MioApplication.Params.BioTipoCartao, so a value set here before the
        /// first insert does not survive.
        /// </summary>
        public bool BypassCard
        {
            get { return this.BCartaoTipo == 1; }
            set
            {
                if (value)
                    BCartaoTipo = 1;
                else
                    BCartaoTipo = 0;
            }
        }

        [BloqueiaProp]
        public override DateTime DataValidade
        {
            get
            {
                return base.DataValidade;
            }
            set
            {
                base.DataValidade = value;
            }
        }

        [BloqueiaProp]
        public override bool ValidadeActiva
        {
            get
            {
                return base.ValidadeActiva;
            }
            set
            {
                base.ValidadeActiva = value;
            }
        }

        /// <summary>
        /// A null lookup result is not cached, so when no establishment matches, every read calls
        /// GetByID again.
        /// </summary>
        public Entidades.Establecimento Entidade
        {
            get
            {
                if (_Entidade != null)
                    return _Entidade;

                _Entidade = Establecimento.GetByID(this.refEstablecimento);
                return _Entidade;
            }
        }

        public string EntidadeNome
        {
            get
            {
                if (Entidade == null)
                    return "";
                return Entidade.Nome;
            }
        }

        /// <summary>
        /// The stored int is cast without any check, so a value outside CartaoEstados comes back as
        /// an unnamed enum value rather than an error.
        /// </summary>
        public CartaoEstados Estado
        {
            get
            {
                return (CartaoEstados)base.Estado;
            }
            set
            {
                base.Estado = (int)value;
            }
        }

        /// <summary>
        /// A card counts as free exactly when refUtilizador is 0, whatever its Estado.
        /// </summary>
        public bool IsFree { get { return this.refUtilizador == 0; } }

        public Utilizador ForcedUtilizador
        {
            get
            {
                return GetForcedUtilizador();
            }
        }

        /// <summary>
        /// Loads the user by refUtilizador on first use. When Select fails, the cache is set back
        /// to null, so the next call tries the database again.
        /// </summary>
        public Utilizador GetForcedUtilizador()
        {
            if (_forcedutilizador != null)
                return _forcedutilizador;

            _forcedutilizador = new Utilizador(Database);
            if (!_forcedutilizador.Select(refUtilizador))
                _forcedutilizador = null;

            return _forcedutilizador;
        }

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
        /// Same loading pattern as GetForcedUtilizador but with the _utilizador cache, which
        /// changes to refUtilizador invalidate.
        /// </summary>
        public Utilizador GetUtilizador()
        {
            if (_utilizador != null)
                return _utilizador;

            _utilizador = new Utilizador(Database);
            if (!_utilizador.Select(refUtilizador))
                _utilizador = null;

            return _utilizador;
        }

        /// <summary>
        /// Setting refUtilizador goes through the overriding setter, which clears _utilizador. The
        /// final assignment then stores the given object, so Utilizador returns that exact instance
        /// with no reload. For null, the reference becomes 0 and the cache becomes null.
        /// </summary>
        public void SetUtilizador(Utilizador value)
        {
            if (value == null)
                this.refUtilizador = 0;
            else
            {
                this.refUtilizador = value.UtilizadorID;
                this._utilizador = value;
            }
            this._utilizador = value;

        }

        /// <summary>
        /// Dropping the cached user here keeps Utilizador in step with the reference, since the
        /// next read reloads by the new ID.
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
                this._utilizador = null;
            }
        }

        /// <summary>
        /// Forces the next Utilizador read to reload from the database, for example after the user
        /// row was changed elsewhere.
        /// </summary>
        public void UtilizadorRefresh()
        {
            this._utilizador = null;
        }

        public string UtilizadorNome
        {
            get
            {
                return GetUtilizadorNome();
            }
        }

        /// <summary>
        /// Each Utilizador access goes through GetUtilizador, which hits the database only until a
        /// user has been cached.
        /// </summary>
        private string GetUtilizadorNome()
        {
            if (Utilizador == null)
                return "";
            return Utilizador.Nome;
        }

        public string UtilizadorNomeCompleto
        {
            get
            {
                return GetUtilizadorCompletoNome();
            }
        }

        private string GetUtilizadorCompletoNome()
        {
            if (Utilizador == null)
                return "";
            return Utilizador.NomeCompleto;
        }

        public long UtilizadorProcesso
        {
            get
            {
                return GetUtilizadorProcesso();
            }
        }
        private long GetUtilizadorProcesso()
        {
            if (Utilizador == null)
                return 0;
            return Utilizador.Processo;
        }

        public string UtilizadorProcessoStr
        {
            get
            {
                return UtilizadorProcesso.ToString();
            }
        }
        public UtilizadorGrupoList UtilizadorGrupos
        {
            get
            {
                return GetUtilizadorGrupos();
            }
        }

        /// <summary>
        /// Copies the user's groups into a new list bound to this card's Database. With no user, or
        /// a user with no groups, the result is an empty list, never null.
        /// </summary>
        private UtilizadorGrupoList GetUtilizadorGrupos()
        {
            var list = new UtilizadorGrupoList(this.Database);
            if (Utilizador != null && Utilizador.Grupos != null)
            {
                for (int i = 0; i < Utilizador.Grupos.Count; i++)
                {
                    list.Add(Utilizador.Grupos[i]);
                }
            }
            return list;
        }

        public string UtilizadorGrupoNome
        {
            get
            {
                return GetUtilizadorGrupoNome();
            }
        }
        private string GetUtilizadorGrupoNome()
        {
            if (Utilizador == null)
                return "";

            return Utilizador.GrupoNome;
        }

        public TurmaList UtilizadorTurmas
        {
            get
            {
                return GetUtilizadorTurmas();
            }
        }

        /// <summary>
        /// Same copying approach as GetUtilizadorGrupos, applied to the user's classes.
        /// </summary>
        private TurmaList GetUtilizadorTurmas()
        {
            var list = new TurmaList(this.Database);
            if (Utilizador != null && Utilizador.Turmas != null)
            {
                for (int i = 0; i < Utilizador.Turmas.Count; i++)
                {
                    list.Add(Utilizador.Turmas[i]);
                }
            }
            return list;
        }




        public CartaoTipo Tipo
        {
            get
            {
                return GetTipo();
            }
            set
            {
                SetTipo(value);
            }
        }

        /// <summary>
        /// Resolves the stored type code through CartaoTipoList.GetByTipo and keeps a non-null
        /// result. A null result is looked up again on every read.
        /// </summary>
        private CartaoTipo GetTipo()
        {
            if (_tipo != null)
                return _tipo;

            _tipo = CartaoTipoList.GetByTipo(base.Tipo);

            return _tipo;
        }

        /// <summary>
        /// A null value stores code 0, which CanUpdate rejects with TipoInvalid unless
        /// FillDefaultValues replaces it first.
        /// </summary>
        private void SetTipo(CartaoTipo value)
        {
            if (value == null)
                base.Tipo = 0;
            else
                base.Tipo = value.Tipo;
        }

        public string TipoNome
        {
            get
            {
                return GetTipoNome();
            }
        }

        private string GetTipoNome()
        {
            if (Tipo == null)
                return "";
            return Tipo.Nome;
        }

        /// <summary>
        /// Clearing _tipo makes the next Tipo read resolve the new code.
        /// </summary>
        public int TipoAsInt
        {
            get
            {
                return base.Tipo;
            }
            set
            {
                base.Tipo = value;
                this._tipo = null;
            }
        }

        public string DataEmissaoAsStr
        {
            get { return MioConv.DateToStr(this.DataEmissao); }
        }

        [BloqueiaProp]
        public override string Serial
        {
            get
            {
                return base.Serial;
            }
            set
            {
                base.Serial = value;
            }
        }

        /// <summary>
        /// Falls back to the card number padded with zeros to six digits when no serial is stored.
        /// For example, CardNumber 42 gives "000042", while a number of six or more digits is
        /// returned as it is.
        /// </summary>
        string GetSerial()
        {
            if (base.Serial.Length > 0)
                return base.Serial;
            string aux = this.CardNumber.ToString();
            while (aux.Length < 6)
                aux = "0" + aux;
            return aux;
        }

        /// <summary>
        /// Returns an empty string while validity is switched off, whatever date is stored.
        /// </summary>
        public string DataValidadeAsStr
        {
            get
            {
                if (this.ValidadeActiva == false)
                    return "";

                return MioConv.DateToStr(this.DataValidade);
            }
        }

        /// <summary>
        /// Lazily copies CartaoTipo.Default into a static field, so later changes to
        /// CartaoTipo.Default are not seen once this has been read.
        /// </summary>
        public static CartaoTipo DefaultTipo
        {
            get
            {
                if (_defaultTipo == null)
                    _defaultTipo = CartaoTipo.Default;
                return _defaultTipo;
            }
        }


        /// <summary>
        /// MemberwiseClone is shallow, so the copy shares the cached user, type and establishment
        /// objects with the original.
        /// </summary>
        public Cartao Clone()
        {
            return (Cartao)this.MemberwiseClone();
        }

        /// <summary>
        /// Compares only CartaoID. Two unsaved cards, both with ID 0, are therefore equal.
        /// </summary>
        public bool Equals(Cartao cartao)
        {
            if (cartao == null)
                return false;
            return cartao.CartaoID == this.CartaoID;
        }

        public override long refEstablecimento
        {
            get
            {
                return base.refEstablecimento;
            }
            set
            {
                base.refEstablecimento = value;
                this._Entidade = null;
            }
        }

        public long SerialToLong()
        {

            //ao tranformar a string em inteiro o primeiro numero era descartado porque
            //era maior que 4 bytes (0x50??????)
            //Converter para hexdesimal, depois colocar os numeros a trocar no sitio (byte a byte)
            //e transformar outra vez em long de 64 bits
            string hex = this.Serial;
            // Pads to at least 8 hex digits, then reverses the order of the two-character pairs.
            // "1A2B3C4D" becomes "4D3C2B1A", which is 1295788826. "ABC" becomes "00000ABC" and
            // then "BC0A0000". Characters that are not hex make long.Parse throw FormatException.
            hex = hex.PadLeft(8, '0');
            string auxHex = "";
            for (int i = 0; i < hex.Length; i += 2)
            {
                auxHex = hex.Substring(i, 2) + auxHex;
            }

            return long.Parse(auxHex, System.Globalization.NumberStyles.AllowHexSpecifier);
        }

        /// <summary>
        /// Makes this card the user's active card in memory and blocks the user's other active
        /// cards in the database, but it does not save this card. A user that is null or has ID 0
        /// is refused. Validation runs both before and after the state change. temp is passed to
        /// each Update, so with the ChaveSegura key the blocked cards also get the hash flag, while
        /// a different non-empty key skips their saves.
        /// </summary>
        bool SetAtribuir(QuabeLor.Business.Utilizadores.Utilizador ut, Cartao cartao, string temp = "")
        {
            if (ut == null || ut.UtilizadorID == 0)
                return false;

            if(!CanUpdate())
                return false;

            _utilizador = null;

            this.refUtilizador = ut.UtilizadorID;
            this.Estado = CartaoEstados.Activo;

            // Validated again with the new state, so a card that cannot be saved blocks no other
            // card.
            if(!CanUpdate())
                return false;

            if (this.TipoAsInt == (int)CartaoTipo.eCartaoTipo.Substituicao)
            {
                this.ValidadeActiva = MioApplication.SIGE.Porteiro.Params.SubstituicaoValidadeInactiva;
                // For example, with SubstituicaoValidadeDias set to 3 and today D, dat is D+3 at
                // midnight and the validity ends at D+2 23:59:59.
                DateTime dat = Sige3AppBase.Now.Date.AddDays(MioApplication.SIGE.Porteiro.Params.SubstituicaoValidadeDias);
                this.DataValidade = dat.AddSeconds(-1);
            }

            CartaoList cards = new CartaoList(Database);

            // When a specific card is given, only that card is checked for blocking. Otherwise,
            // every card of the user that SelectByUtilizador returns is checked.
            if (cartao != null)
                cards.Add(cartao);
            else
                cards.SelectByUtilizador(ut);

            // In CartoesAssociados mode an auto-blocked card is assigned without touching any
            // other card.
            if (MioApplication.SIGE.Params.MultiCartao == MultiCartaoTipos.CartoesAssociados
                 && this.AutoBlock == true)
            {
                return true;// se for cartão bloqueado automatico, não altera os outros cartões :)
            }

            if (MioApplication.SIGE.Params.MultiCartao == MultiCartaoTipos.CartoesAssociados ||
                MioApplication.SIGE.Params.MultiCartao == MultiCartaoTipos.Normal)
            {
                for (int i = 0; i < cards.Count; i++)
                {
                    if (cards[i].Estado == CartaoEstados.Activo)
                    {
                        cards[i].Estado = CartaoEstados.Bloqueado;
                        // The first failed save stops the loop and returns false. Cards already
                        // blocked earlier in the loop stay saved as blocked.
                        if (!cards[i].Update(temp))
                            return false;
                    }
                }
            }
            else if (MioApplication.SIGE.Params.MultiCartao == MultiCartaoTipos.DuplaTecnologia)
            {
                for (int i = 0; i < cards.Count; i++)
                {
                    // In DuplaTecnologia mode only cards of the same technology are blocked, so
                    // the user can keep one active card for each technology.
                    if (cards[i].Estado == CartaoEstados.Activo &&
                        cards[i].refTipoTecnologia == this.refTipoTecnologia)
                    {
                        cards[i].Estado = CartaoEstados.Bloqueado;
                        if (!cards[i].Update(temp))
                            return false;
                    }
                }
            }
            else // desativados
            {
                // In the remaining modes the list is loaded by user here, so the user's cards are
                // checked for blocking even when a specific card was passed in.
                cards.SelectByUtilizador(ut);
                for (int i = 0; i < cards.Count; i++)
                {
                    if (cards[i].Estado == CartaoEstados.Activo)
                    {
                        cards[i].Estado = CartaoEstados.Bloqueado;
                        if (!cards[i].Update(temp))
                            return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Substitution and visitor cards are saved with the ChaveSegura key, which raises the hash
        /// flag; other types use the plain save. Other cards are blocked before this card is saved,
        /// so if the final UpdateOrInsert fails, those blocks remain in place.
        /// </summary>
        public bool Atribuir(Utilizador ut, Cartao cartao = null)
        {
            var temp = "";
            //substituição ou visitante
            if (this.TipoAsInt == (int)CartaoTipo.eCartaoTipo.Substituicao || this.TipoAsInt == (int)CartaoTipo.eCartaoTipo.Visitante)
                temp = ChaveSegura;


            if (!SetAtribuir(ut, cartao, temp))
                return false;
            return this.UpdateOrInsert(temp);
        }

        /// <summary>
        /// Frees this card and tries to reactivate a card that was blocked when this one was handed
        /// out. A card with CartaoID 0 is refused. The restoring step is skipped for auto-blocked
        /// cards and for cards with no loaded user. The result reflects only the save of this card;
        /// the save of the restored card is not checked.
        /// </summary>
        public bool Libertar()
        {
            bool retorno;
            var temp = "";
            //substituição ou visitante
            if (this.TipoAsInt == (int)CartaoTipo.eCartaoTipo.Substituicao || this.TipoAsInt == (int)CartaoTipo.eCartaoTipo.Visitante)
                temp = ChaveSegura;

            Utilizador ut = this.Utilizador;
            if (this.CartaoID == 0)
                return false;

            Cartao cartaoBlocked = null;
            if (AutoBlock == false && ut != null)
            {
                //try to get a card blocked automatic
                var historico = new CartaoHistoricoList(this.Database);
                // This reads the user's ID before refUtilizador is cleared. A card with no user
                // skips this lookup.
                historico.SelectRowByUtilizadorTipoNormal(ut.ID, refTipoTecnologia);
                if (historico.Count > 0)
                {
                    // Walks the history from the last row back to the first and takes the first
                    // row whose Cartao resolves to a card.
                    for (int i = historico.Count - 1; i >= 0; i--)
                    {
                        var hist = historico[i];
                        if (hist.Cartao != null)
                        {
                            cartaoBlocked = hist.Cartao;
                            cartaoBlocked.Estado = CartaoEstados.Activo;
                            break;
                        }
                    }
                }
            }
            // Clears the user and leaves the card Activo and not auto-blocked, so it is ready to
            // be assigned again.
            this.refUtilizador = 0;
            this.Estado = CartaoEstados.Activo;
            this.SetAutoBlock(false);

            retorno = Update(temp);

            if (cartaoBlocked != null)
            {
                // When the history points back at this same card, its in-memory copy is freed as
                // well, so the second save does not re-attach the user.
                if (cartaoBlocked.ID == this.ID) cartaoBlocked.refUtilizador = 0;
                cartaoBlocked.SetAutoBlock(false);
                cartaoBlocked.Update(temp);
            }
            return retorno;
        }

        public bool IsNormal
        {
            get { return this.TipoAsInt == (int)CartaoTipo.eCartaoTipo.Normal; }
        }

        public bool IsBloqueado
        {
            get { return this.Estado == CartaoEstados.Bloqueado; }
        }

        public bool IsActivo
        {
            get { return this.Estado == CartaoEstados.Activo; }
        }

        public bool IsSubstituicao
        {
            get { return this.TipoAsInt == (int)CartaoTipo.eCartaoTipo.Substituicao; }
        }

        public bool IsVisitante
        {
            get { return this.TipoAsInt == (int)CartaoTipo.eCartaoTipo.Visitante; }
        }

        /// <summary>
        /// Stamps AutoBlockData on every call, even when the flag does not change, as Libertar does
        /// when it clears the flag.
        /// </summary>
        public void SetAutoBlock(bool block)
        {
            this.AutoBlock = block;
            this.AutoBlockData = Sige3AppBase.Now;
        }

        void ClearPointers()
        {
            this._utilizador = null;
        }

        /// <summary>
        /// Takes the first row with the number, whatever its state. On a miss it still calls
        /// Select(0). The return value shows only whether a row was found and ignores the result of
        /// Select.
        /// </summary>
        public bool SelectByCardNumber(long cardNumber)
        {
            ClearPointers();
            var list = new CartaoList(this.Database);
            list.SelectByCardNumber(cardNumber);
            if (list.Count > 0)
            {
                Select(list[0].ID);
                return true;
            }
            else
            {
                Select(0);
                return false;
            }
        }

        /// <summary>
        /// The forced lookup is narrowed to cards in the Pedido state before the first remaining
        /// row is chosen.
        /// </summary>
        public bool SelectByCardNumberPedido(long cardNumber)
        {
            ClearPointers();
            var list = new CartaoList(this.Database);
            list.SelectRowByCardNumberForced(cardNumber);
            list.Filter(p => p.Estado == CartaoEstados.Pedido);
            if (list.Count > 0)
            {
                Select(list[0].ID);
                return true;
            }
            else
            {
                Select(0);
                return false;
            }
        }

        /// <summary>
        /// Unlike SelectByCardNumber, a miss returns false without calling Select, so the fields
        /// loaded before stay as they were.
        /// </summary>
        public bool SelectByCardNumberForced(long cardNumber)
        {
            ClearPointers();
            var list = new CartaoList(this.Database);
            list.SelectRowByCardNumberForced(cardNumber);

            if (list.Count > 0)
            {
                return Select(list[0].CartaoID);
            }
            return false;
        }

        /// <summary>
        /// Matching by serial comes first. Only a serial of six characters or fewer is then tried
        /// as a card number, so "123" can find card number 123 while "1234567" cannot.
        /// </summary>
        public bool SelectBySerial(string serial)
        {
            ClearPointers();
            var list = new CartaoList(this.Database);
            list.SelectBySerial(serial);

            if (list.Count > 0)
                return Select(list[0].CartaoID);

            if (serial.Length > 6)
                return false;

            list.SelectByCardNumber(serial.ToInt());

            if (list.Count > 0) // Associado a cartao
                Select(list[0].ID);

            return list.Count > 0;
        }

        /// <summary>
        /// Returns 0 without saving when CanUpdate fails. A missing establishment is replaced by
        /// the default one, and BCartaoTipo is always overwritten from the application parameters.
        /// TableCache is written before the row, and no history is written for an auto-blocked
        /// card. The result of base.Insert is returned as the new ID.
        /// </summary>
        public override long Insert()
        {
            if (!CanUpdate()) return 0;

            if (refEstablecimento == 0)
                refEstablecimento = Establecimento.GetDefaultEntidade();

            BCartaoTipo = MioApplication.Params.BioTipoCartao;

            TableCache.Insert(this);

            this.FillDefaultValues();
            if (!AutoBlock)
                CartaoHistorico.Insert(this.refUtilizador, this.CardNumber, Tipo, (int)this.Estado);
            return base.Insert();
        }

        /// <summary>
        /// Saves after validation, copying this card's establishment onto the user's school-year
        /// record when the two differ. SetHistorico must run before UpdateRow, because it compares
        /// the row still stored with these new values.
        /// </summary>
        public override bool Update()
        {
            if (!CanUpdate())
                return false;

            if (refEstablecimento == 0)
                refEstablecimento = Establecimento.GetDefaultEntidade();

            ////Atualiza a entidade do utilizador associado ao cartao
            if (refUtilizador != 0 && Utilizador != null &&
                Utilizador.UtilizadorAnoLectivo != null &&
                 Utilizador.UtilizadorAnoLectivo.refEstabelecimento != this.refEstablecimento)
            {
                Utilizador.UtilizadorAnoLectivo.refEstabelecimento = refEstablecimento;
                Utilizador.EstabelecimentoUpdate(false);
            }
     

            TableCache.Update(this);

          
            this.FillDefaultValues();
            SetHistorico();


            return base.UpdateRow();
        }

        /// <summary>
        /// Writes a history entry only when the stored row differs from this one in user or blocked
        /// state, or when this card is marked deleted. Changing only DataValidade writes nothing. A
        /// card that is not yet stored, and any auto-blocked card, is skipped.
        /// </summary>
        void SetHistorico()
        {
            Cartao cartao = new Cartao(Database);
            if (!cartao.Select(this.ID))
                return;
            if (cartao.refUtilizador == this.refUtilizador && this.deleted == Deleteds.NotDeleted && cartao.IsBloqueado == this.IsBloqueado)
                return;

            if (AutoBlock == false)
                CartaoHistorico.InsertHistorico(this.refUtilizador, this.CardNumber, Tipo, (int)this.Estado, this.Obs);
        }

        /// <summary>
        /// Replaces a missing type or type code 0 with DefaultTipo. In Insert and Update this runs
        /// after CanUpdate, so it cannot rescue a card that failed validation on its type.
        /// </summary>
        void FillDefaultValues()
        {
            if (Tipo == null || Tipo.Tipo == 0)
                Tipo = DefaultTipo;
        }

        /// <summary>
        /// Saves without CanUpdate, so none of its checks apply here. The business trigger runs
        /// only after a successful row update. The user's establishment is changed only when
        /// AlteraUser is true and the user's school-year record differs.
        /// </summary>
        public bool EstabelecimentoUpdate(bool AlteraUser)
        {
            if (refEstablecimento == 0)
                refEstablecimento = Establecimento.GetDefaultEntidade();

            TableCache.Update(this);
            this.FillDefaultValues();
            SetHistorico();

            bool ret = base.UpdateRow();
            if (Database.HaveBusinessTrigger & ret)
                EquitracBusinessTriggers.Default().UpdateCard(this);

            // As in Update, the user is skipped when Utilizador or UtilizadorAnoLectivo is null.
            if (refUtilizador != 0 & AlteraUser && Utilizador != null &&
                Utilizador.UtilizadorAnoLectivo != null)
            {
                if (Utilizador.UtilizadorAnoLectivo.refEstabelecimento != this.refEstablecimento)
                {
                    Utilizador.UtilizadorAnoLectivo.refEstabelecimento = refEstablecimento;
                    Utilizador.EstabelecimentoUpdate(false);
                }
            }
            return ret;
        }

        /// <summary>
        /// Removes the row directly, skipping the soft-delete and Eliminado handling of Delete.
        /// </summary>
        public bool ForceDelete()
        {
            return base.DeleteRow();
        }

        /// <summary>
        /// A card that still has a user is not removed: it is marked Eliminado and saved through
        /// Update, where the uniqueness check does not apply to Eliminado. A free card gets the
        /// deleted flag before base.Delete runs.
        /// </summary>
        public override bool Delete()
        {
            if (this.refUtilizador > 0)
            {
                Estado = CartaoEstados.Eliminado;
                return Update();
            }

            this.deleted = Deleteds.Deleted;
            return base.Delete();
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }


        /// <summary>
        /// CardLenInvalid is the only message built from a parameter; it inserts the configured
        /// maximum number of digits.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.ValidadeInvalid:
                    return MioResources.Validade_do_cartao_expirada;

                case Errors.CardNumberInvalid:
                    return MioResources.NumeroCartaoInvalido_;

                case Errors.CardNumberNotUnic:
                    return MioResources.JaExisteCartaoComEsseNumero_;

                case Errors.TipoInvalid:
                    return MioResources.TipoInvalido;

                case Errors.UserNotNull:
                    return MioResources.Tem_um_utilizador_atribuido;

                case Errors.CardRequested:
                    return MioResources.CartaoPedido;

                case Errors.CardLenInvalid:
                    return string.Format(MioResources.O_numero_do_cartao_nao_pode_ter_mais_que_x_digitos, MioApplication.SIGE.Params.CartaoMaxDigitos.ToString());
                default:
                    break;
            }

            return "";
        }

        public override bool NoError
        {
            get
            {
                return (Error == Errors.none);
            }
        }

        /// <summary>
        /// The checks run in order, and each one runs only if no earlier one failed, so Error holds
        /// the first failure. With CartaoMaxDigits at 6, CardNumber 1234567 fails with
        /// CardLenInvalid. Uniqueness is not checked for Pedido or Eliminado cards. A Pedido card
        /// that is already stored cannot be saved while it is still Pedido.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;

            if (NoError && !(this.CardNumber > 0))
                Error = Errors.CardNumberInvalid;

            if (NoError && this.CardNumber.ToString().Length > MioApplication.SIGE.Params.CartaoMaxDigitos)
                Error = Errors.CardLenInvalid;

            if (NoError && (this.Tipo == null))
                Error = Errors.TipoInvalid;
            if (NoError && (this.TipoAsInt == 0))
                Error = Errors.TipoInvalid;

            if (NoError && this.Estado != CartaoEstados.Pedido && this.Estado != CartaoEstados.Eliminado && !CodigoUnico())
                Error = Errors.CardNumberNotUnic;

            if (NoError && this.Estado == CartaoEstados.Pedido && this.CartaoID != 0)
                Error = Errors.CardRequested;

            return NoError;
        }

        /// <summary>
        /// Verifica se a data de validade do cartão é válida
        /// </summary>
        public bool CheckValidade()
        {
            // Always true while ValidadeActiva is false, whatever the stored date.
            return !this.ValidadeActiva || MioCompare.Dates(this.DataValidade, Sige3AppBase.Now) <= 0;
        }


        /// <summary>
        /// A conflict needs both cards to be Activo with the same number and the same technology,
        /// and to have different IDs. An active card 500 on technology 1 does not conflict with
        /// card 500 on technology 2, and a blocked card never conflicts.
        /// </summary>
        public bool CodigoUnico()
        {
            CartaoList cards = new CartaoList(this.Database);
            cards.SelectByCardNumber(CardNumber);


            foreach (Cartao card in cards)
            {
                if (this.refTipoTecnologia == card.refTipoTecnologia &&
                    this.CardNumber == card.CardNumber &&
                    this.Estado == CartaoEstados.Activo && card.Estado == CartaoEstados.Activo &&
                    this.ID != card.ID)
                    return false;
            }

            return true;

        }

        /// <summary>
        /// Only a card with no assigned user may be deleted. Otherwise Error becomes UserNotNull.
        /// </summary>
        public override bool CanDelete()
        {
            Error = Errors.none;
            
            if (NoError && refUtilizador != 0)
                Error = Errors.UserNotNull;
            return NoError;
        }




        public static Cartao GetBySerial(string serial)
        {
            return GetBySerial(Sige3AppBase.Database,serial);
        }
        /// <summary>
        /// Returns the first Activo card with the serial. Matches in any other state are ignored,
        /// and null is returned when none of them is active.
        /// </summary>
        public static Cartao GetBySerial(Sige3Database db, string serial)
        {
            var list = new CartaoList(db);

            list.SelectBySerial(serial);
            if (list.Count == 0)
                return null;

            //caso exita mais que um cartão com o serial que conta?
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Estado == CartaoEstados.Activo)
                    return list[i];
            }
        
            return null;
        }

        public static Cartao GetByNumber(string serial)
        {
            return GetByNumber(Sige3AppBase.Database, serial.ToLong());
        }

        /// <summary>
        /// Rejects a card with no user, and a card whose validity is active and whose DataValidade
        /// is strictly before the current time. A date equal to the current time still passes.
        /// </summary>
        public static Cartao GetValidByNumber(string serial)
        {
            var cartao = GetBySerialOrNumber(Sige3AppBase.Database, serial);
            if (cartao == null || cartao.Utilizador == null)
                return null;
            if (cartao.ValidadeActiva && cartao.DataValidade < Sige3AppBase.Now)
                return null;

            return cartao;
        }

        public static Cartao GetByNumber(long serial)
        {
            return GetByNumber(Sige3AppBase.Database, serial);
        }
        /// <summary>
        /// Same rule as GetBySerial, but matching on card number: the first Activo match wins and
        /// other states give null.
        /// </summary>
        public static Cartao GetByNumber(Sige3Database db, long serial)
        {
            var list = new CartaoList(db);
            list.SelectByCardNumber(serial);
            if (list.Count == 0)
                return null;

            ////caso exita mais que um cartão com o numero que conta?
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Estado == CartaoEstados.Activo)
                    return list[i];
            }
            return null;
        }

        public static Cartao GetBySerialOrNumber(string serial)
        {
            return GetBySerialOrNumber(Sige3AppBase.Database, serial);
        }
        /// <summary>
        /// Falls back to a number lookup only for text of six characters or fewer, the same length
        /// limit as SelectBySerial.
        /// </summary>
        public static Cartao GetBySerialOrNumber(Sige3Database db, string serial)
        {
            var card = GetBySerial(db, serial);
            if (card != null)
                return card;

            if ((serial.Length > 6))
                return null;

            return GetByNumber(db, serial.ToLong());
        }
        /// <summary>
        /// Returns the user's first Activo card, or null when the user has none in that state.
        /// </summary>
        public static Cartao GetByUtilizador(Sige3Database db, Utilizador ut)
        {
            CartaoList lista = new CartaoList(db);
            lista.SelectByUtilizador(ut);
            if (lista.Count == 0)
                return null;
            // exite mais que um cartão que conta?
            for (int i = 0; i < lista.Count; i++)
            {
                if (lista[i].Estado == CartaoEstados.Activo)
                    return lista[i];
            }
            return null;
        }



        public static CardReader CardReader
        {
            get
            {
                return GetCardReader();
            }
        }
        /// <summary>
        /// Lazily creates the single static reader. The first call creates it and every later call
        /// returns the same instance.
        /// </summary>
        private static CardReader GetCardReader()
        {
            if (_cardReader != null)
                return _cardReader;

            _cardReader = new CardReader();

            return _cardReader;

        }



        /// <summary>
        /// SelectByCardNumber loads only the first row with the number, so when that row is not
        /// Activo the result is null even if another row with the same number is active.
        /// </summary>
        public static Cartao GetByCardNumber(Sige3Database db, long number)
        {
            var card = new Cartao(db);
            if (!card.SelectByCardNumber(number))
                return null;
            if (card.Estado != CartaoEstados.Activo)
                return null;

            return card;
        }

        public static Cartao GetByCardNumberPedido(Sige3Database db, long number)
        {
            var card = new Cartao(db);

            if (!card.SelectByCardNumberPedido(number))
                return null;

            return card;
        }
        /// <summary>
        /// Accepts only text that int.TryParse accepts, so a number outside the Int32 range, or
        /// text with stray characters, gives null.
        /// </summary>
        public static Cartao GetByCardNumber(Sige3Database db, string number)
        {
            if (number == null)
                return null;
            int n;
            if (!int.TryParse(number, out n))
                return null;

            Cartao card = GetByCardNumber(db, n);
            if (card == null)
                return null;
            if (card.Estado != CartaoEstados.Activo)
                return null;
            return card;
        }

        public static Cartao SelectByNumber(Sige3Database db, string number)
        {
            return GetByCardNumber(db, number);
        }
        /// <summary>
        /// Prefers the serial when the card has one. A card with neither serial nor number leaves
        /// this object unchanged.
        /// </summary>
        public void SelectByCard(Card card)
        {
            if (card.HasSerial)
                this.SelectBySerial(card.Serial);
            else if (card.HasNumber)
                this.SelectByCardNumber(card.Number.ToLong());
        }

        /// <summary>
        /// Returns the Cartao object whether or not a row matched, so a non-null result does not
        /// mean a card was found. A non-numeric Number makes long.Parse throw.
        /// </summary>
        internal static Cartao GetCartao(HardCardReader card)
        {
            Cartao cartao = new Cartao(Sige3AppBase.Database);
            if (card == null) return null;
            if (card.Card.HasSerial)
            {
                cartao.SelectBySerial(card.Card.Serial);
                return cartao;

            }
            else if (card.Card.HasNumber)
            {
                cartao.SelectByCardNumber(long.Parse(card.Card.Number));
                return cartao;
            }

            return null;

        }

        public override IDBEntityListBase GetListInstance()
        {
            return new CartaoList(Database);
        }

        public override string DisplayName
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Exposes refTipoTecnologia as the enum by a direct cast, with no range check in either
        /// direction.
        /// </summary>
        public CartaoTipoTecnologia TipoTecnologia
        {
            get
            {
                return (CartaoTipoTecnologia)this.refTipoTecnologia;
            }

            set
            {
                this.refTipoTecnologia = (long)value;
            }
        }


        /// <summary>
        /// For a WSCartao, walks this type's public properties and compares only the names that
        /// ComparaPropriedade accepts, returning true at the first value that differs. Values are
        /// compared with object.Equals, so a null and a non-null value count as different.
        /// </summary>
        public override bool UpdateNeeded(object obj)
        {
            if (obj is WSCartao)
            {
                System.Reflection.PropertyInfo[] wsCartaoProps = this.GetType().GetProperties();
                foreach (System.Reflection.PropertyInfo p in wsCartaoProps)
                {
                    if (ComparaPropriedade(p.Name))
                    {
                        object objValue = p.GetValue(this, null);
                        object bdValue = p.GetValue(obj, null);
                        if (!object.Equals(objValue, bdValue))
                            return true;
                    }
                }
                return false;
            }
            else
                return base.UpdateNeeded(obj);
        }



        long EstablecimentoID
        {
            get
            {
                return base.refEstablecimento;
            }
            set
            {
                base.refEstablecimento = value;
            }
        }

        /// <summary>
        /// Only these five names take part in the WSCartao comparison. Every other property is
        /// ignored when deciding whether an update is needed.
        /// </summary>
        public bool ComparaPropriedade(string propriedade)
        {
            switch (propriedade)
            {
                case "CardNumber":
                case "Serial":
                case "refUtilizador":
                case "DataValidade":
                case "EstablecimentoID":
                    return true;
                default:
                    return false;
            }

        }
        /// <summary>
        /// Set by a keyed Update or Insert that matches ChaveSegura and read through CalcularHash.
        /// Nothing in this class sets it back to false, so it stays true for this object.
        /// </summary>
        private bool _updatehash = false;

        public bool UpdateHash
        {
            get
            {
                return _updatehash;
            }
        }
        /// <summary>
        /// Clears the deleted flag first, so saving an object that was marked deleted brings it
        /// back. ID 0 means the card has not been stored yet and is inserted.
        /// </summary>
        public bool UpdateOrInsert(string chave)
        {
            this.deleted = Deleteds.NotDeleted;
            if (ID == 0)
                return Insert(chave);
            return Update(chave);
        }
        /// <summary>
        /// An empty key gives a plain Update. A key other than ChaveSegura returns true without
        /// saving anything. A matching key raises the hash flag and then saves.
        /// </summary>
        public bool Update(string chave)
        {
            if (string.IsNullOrEmpty(chave))
                return Update();

            if ((ChaveSegura != chave))
                return true;

            _updatehash = true;
            return Update();
        }
        /// <summary>
        /// Same key rules as Update(string). Success means that Insert returned an ID greater than
        /// 0.
        /// </summary>
        public bool Insert(string chave)
        {
            if (string.IsNullOrEmpty(chave))
                return Insert() > 0;

            if ((ChaveSegura != chave))
                return true;

            _updatehash = true;
            return Insert() > 0;
        }

        /// <summary>
        /// Activates this card. For a Pedido card, the user's other cards of the same technology
        /// are handled first: normal ones are set to Eliminado and other types are freed and
        /// reactivated. For any other state, the user's active cards of the same technology are
        /// blocked only when MultiCartao is None, and non-normal ones are freed. Auto-blocked cards
        /// are left alone, and no Update result is checked.
        /// </summary>
        public void Activar()
        {
            if (Estado == CartaoEstados.Pedido)
            {
                CartaoList list = new CartaoList(Sige3AppBase.Database);
                list.SelectByUtilizadorTipoTecnologia(this.refTipoTecnologia, this.refUtilizador);
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].TipoAsInt == (int)CartaoTipo.eCartaoTipo.Normal && list[i].AutoBlock == false)
                    {
                        list[i].Estado = CartaoEstados.Eliminado;
                        list[i].Update();
                    }
                    else if (list[i].TipoAsInt != (int)CartaoTipo.eCartaoTipo.Normal && list[i].AutoBlock == false)
                    {
                        list[i].refUtilizador = 0;
                        list[i].Estado = CartaoEstados.Activo;
                        list[i].Update();
                    }
                }
            }// Pedido
            else
            {
                if (Utilizador != null)
                {
                    CartaoList cards = Utilizador.CartoesActivos;
                    for (int i = 0; i < cards.Count; i++)
                    {
                        if (cards[i].refTipoTecnologia == this.refTipoTecnologia &&
                            cards[i].Estado == CartaoEstados.Activo && cards[i].AutoBlock == false)
                        {

                            if (cards[i].TipoAsInt == (int)CartaoTipo.eCartaoTipo.Normal) // normal
                            {
                                if (MioApplication.SIGE.Params.MultiCartao == MultiCartaoTipos.None)
                                {
                                    cards[i].Estado = CartaoEstados.Bloqueado;
                                    cards[i].Update();
                                }
                            }
                            else
                            {
                                cards[i].refUtilizador = 0;
                                cards[i].Estado = CartaoEstados.Activo;
                                cards[i].Update();
                            }
                        }
                    }
                }
            }

            // The state is set to Activo before saving because CanUpdate refuses to save a stored
            // card that is still Pedido.
            Estado = CartaoEstados.Activo;
            Update();
        }

        /// <summary>
        /// Saves through Update, so CanUpdate still applies and the result is not returned.
        /// </summary>
        public void Bloquear()
        {
            Estado = CartaoEstados.Bloqueado;
            Update();
        }

        /// <summary>
        /// Uses the application-wide database and returns null when no row has the ID.
        /// </summary>
        public static Cartao GetByID(long refcartao)
        {
            var cartao = new Cartao(Sige3AppBase.Database);
            if(!cartao.Select(refcartao))
                return null;
            return cartao;
        }

        /// <summary>
        /// Returns the first row of the forced number lookup in any state, or null when there is
        /// none.
        /// </summary>
        public static Cartao GetByCardNumberForced(Sige3Database sige3Database, long p)
        {
            var list = new CartaoList(Sige3AppBase.Database);
            list.SelectRowByCardNumberForced(p);
            if (list.Count == 0)
                return null;
            return list[0];
        }

        /// <summary>
        /// Nothing is reserved, so two callers that read the same maximum get the same number. With
        /// a maximum of 1041 the result is 1042; with an empty table it is 1.
        /// </summary>
        public static long GetNextCardNumber()
        {
            long maxrecord = GetLastNumber();
            return maxrecord + 1;
        }

        /// <summary>
        /// Reports the flag set by a keyed Update or Insert that matched ChaveSegura.
        /// </summary>
        public override bool CalcularHash()
        {
            return _updatehash;
        }

        /// <summary>
        /// The new list is bound to the application-wide database, not to this card's Database.
        /// </summary>
        public CartaoList ToList()
        {
            CartaoList list = new CartaoList(Sige3AppBase.Database);
            list.Add(this);
            return list;
        }

        private Cartao cartaoDB;
        /// <summary>
        /// Keeps a fresh copy of the stored row in cartaoDB for RegistarBiometria. An exception is
        /// logged and reported as false, leaving cartaoDB as it was.
        /// </summary>
        protected override bool CarregarObjetoBD()
        {
            try
            {
                cartaoDB = Cartao.GetByID(ID);
                return true;
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log("Cartao | CarregarObjetoBD | " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Passes the copy loaded by CarregarObjetoBD together with the current values. cartaoDB is
        /// null until a load has run, and any exception is logged and returned as false.
        /// </summary>
        protected override bool RegistarBiometria()  {
          
            try { 
                RegistoTerminalTransferHelper.LogCreateOrUpdate(cartaoDB, this);
                return true;
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log("Cartao | RegistarBiometria | " + ex.Message);
                return false;
            }
        }
    }
}
