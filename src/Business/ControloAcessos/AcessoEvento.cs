/*
 * Represents one recorded access event and the list type that loads and sorts such events. The
 * entity extends the generated row class and wraps its integer columns as AccessTypes and
 * AccessValidation enums. It lazily loads the related card, user, access point and location, and
 * exposes grid-ready strings and 20-pixel icons. The static Registar method builds and inserts a
 * new event in one call. The list clears itself before each period query, and SortByDataHora
 * orders events by calendar date and then by time of day.
 */
using System;
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Cartoes;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Business;
using QuabeLor.Resources.Properties;
using System.Drawing;
using QuabeLor.Types.Enums2;

namespace QuabeLor.Business.ControloAcessos
{
    /// <summary>
    /// Os Objectos que na Sige3 estão na tabela: 'AcessoEvento'
    /// </summary>
    public class AcessoEvento : regAcessoEvento
    {
        /// <summary>
        /// The only value is none, so NoError is always true, CanUpdate and CanDelete always
        /// succeed, and ErrorMsg always returns an empty string.
        /// </summary>
        public enum Errors
        {
            none=0,
        }

        #region [ Fields ]

        /// <summary>
        /// _Card and _Utilizador are reset to null whenever refcartao or refutilizador is written.
        /// _AcessoPonto and _AcessoLocal stay cached once loaded.
        /// </summary>
        private Cartao _Card;
        private Utilizador _Utilizador;
        private AcessoPonto _AcessoPonto;
        private AcessoLocal _AcessoLocal;

        public Errors Error;
        /// <summary>
        /// Side length in pixels of the square that both icon getters scale their source image
        /// into.
        /// </summary>
        private int sizeforGrid = 20;
        #endregion
        #region [ Constructor ]

        /// <summary>
        /// A new event starts not deleted, stamped with the current time, and with USR and PC set
        /// to 0.
        /// </summary>
        public AcessoEvento(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = DateTime.Now;
            USR = 0;
            PC = 0;
        }

        #endregion

        #region [ Properties ]

        /// <summary>
        /// Each read builds a new bitmap, which the caller then owns.
        /// </summary>
        public Bitmap IconeAcesso
        {
            get { return GetIconeAcesso(); }
        }
        private Bitmap GetIconeAcesso()
        {
            // Only VALIDO gets the yes icon. Every other value, including an integer outside the
            // enum, shows the cancel icon.
            if (TipoValidade == AccessValidation.VALIDO)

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
            get { return GetIconeSentido(); }
        }
        private Bitmap GetIconeSentido()
        {
            // INVALIDO shows the retry icon and ENTRADA shows the inbound icon. Any other value,
            // even one outside the enum, falls through to the outbound icon.
            if (this.AcessoTipo == AccessTypes.INVALIDO)
            {
                return resizeBitmap(QuabeLor.Resources.Properties.Resources.icon_retry.ToBitmap(), sizeforGrid, sizeforGrid);
            }
            else if (this.AcessoTipo == AccessTypes.ENTRADA)
            {
                return resizeBitmap(QuabeLor.Resources.Properties.Resources.ComAcessoIn.ToBitmap(), sizeforGrid, sizeforGrid);
            }
            else
            {
                return resizeBitmap(QuabeLor.Resources.Properties.Resources.ComAcessoOut.ToBitmap(), sizeforGrid, sizeforGrid);
            }
        }
        // Percisa estar num Helper.Cs da parte do Cliente
        public Bitmap resizeBitmap(Bitmap b, int nWidth, int nHeight)
        {
            // The new bitmap has exactly the requested size. DrawImage stretches the whole source
            // into it without keeping the aspect ratio.
            Bitmap result = new Bitmap(nWidth, nHeight);
            // The using block disposes the Graphics before the bitmap is returned. The source
            // bitmap b is left untouched.
            using (Graphics g = Graphics.FromImage((Image)result))
            {
                g.DrawImage(b, 0, 0, nWidth, nHeight);
            }
            return result;
        }


        public AccessTypes AcessoTipo
        {
            // The cast does no range check, so an unknown stored integer comes back as an
            // undefined enum value.
            get { return (AccessTypes)base.AcessoTipo; }
            set { base.AcessoTipo = (int)value; }
        }

        public int AcessoTipoAsInt
        {
            get { return base.AcessoTipo; }
            set { base.AcessoTipo = value; }
        }

        public string AcessoTipoAsStr
        {
            // For an undefined value, ToString gives the digits, so a stored 7 yields "7".
            get { return AcessoTipo.ToString(); }
        }


        public AccessValidation TipoValidade
        {
            get { return (AccessValidation)base.TipoValidade; }
            set { base.TipoValidade = (int)value; }
        }
        public int TipoValidadeAsInt
        {
            get { return base.TipoValidade; }
            set { base.TipoValidade = value; }
        }

        public string TipoValidadeAsStr
        {
            get { return TipoValidade.ToString(); }
        }

        public Cartao Card
        {
            get { return GetCard(); }
            set { SetCard(value); }
        }
        private Cartao GetCard()
        {
            // The result is cached only when it is not null. If no card exists, every read repeats
            // the lookup.
            if (_Card == null) _Card = Cartao.GetByID(refcartao);

            return _Card;
        }
        private void SetCard(Cartao value)
        {
            // Writing refcartao clears _Card, so the object passed in is not kept. The next read
            // of Card reloads it by ID. Null stores 0.
            if (value == null) refcartao = 0;
            else refcartao = value.ID;
        }

        public override long refcartao
        {
            get { return base.refcartao; }
            set
            {
                // Clearing the cache after the base write keeps Card consistent with the key,
                // whichever path set it.
                base.refcartao = value;
                _Card = null;
            }
        }

        public string CartaoNumero
        {
            get
            {
                // Yields an empty string when the key is 0 or the lookup finds nothing.
                if (Card == null)
                    return "";
                return Card.CardNumber.ToString();
            }
        }

        public Utilizador Utilizador
        {
            get { return GetUtilizador(); }
            set { SetUtilizador(value); }
        }
        private Utilizador GetUtilizador()
        {
            if (_Utilizador == null) _Utilizador = Utilizador.GetByID(Database, refutilizador);

            return _Utilizador;
        }
        /// <summary>
        /// As with the card, the passed user is not cached. Only its ID is stored and later
        /// reloaded.
        /// </summary>
        private void SetUtilizador(Utilizador value)
        {
            if (value == null) refutilizador = 0;
            else refutilizador = value.ID;
        }

        public override long refutilizador
        {
            get { return base.refutilizador; }
            set
            {
                base.refutilizador = value;
                _Utilizador = null;
            }
        }

        public string UtilizadorNome
        {
            get { return GetUtilizadorNome(); }
        }
        private string GetUtilizadorNome()
        {
            if (Utilizador == null)
                return "";
            return Utilizador.Nome;
        }

        public string DataAsStr
        {
            get { return MioConv.DateToStr(Data,""); }
        }

        public string HoraAsStr
        {
            get { return MioConv.TimeToStr(Data); }
        }

        /// <summary>
        /// Motivo is a read-only alias of the Observacao column.
        /// </summary>
        public string Motivo
        {
            get { return Observacao; }
        }

        public AcessoPonto AcessoPonto
        {
            get
            {
                if (_AcessoPonto != null)
                    return _AcessoPonto;

                // This lookup uses Sige3AppBase.Database rather than this instance's Database.
                _AcessoPonto = QuabeLor.Business.ControloAcessos.AcessoPonto.Select(Sige3AppBase.Database, this.refAcessoPonto);
                return _AcessoPonto;
            }

        }
        public AcessoLocal AcessoLocal
        {
            get { return GetAcessoLocal(); }
        }
        private AcessoLocal GetAcessoLocal()
        {
            if (_AcessoLocal == null)
            {
                // A zero refAcessoPonto skips the query, so AcessoLocal stays null and Local
                // returns an empty string.
                if (refAcessoPonto != 0)
                    _AcessoLocal = AcessoLocal.GetByAcessoPonto(Database, refAcessoPonto);
            }

            return _AcessoLocal;
        }
        public string Local
        {
            get
            {
                if (this.AcessoLocal == null)
                    return "";

                return this.AcessoLocal.Nome;
            }
        }


        #endregion

        #region [ Methods ]

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone shares the cached Cartao and
        /// Utilizador objects.
        /// </summary>
        public AcessoEvento Clone()
        {
            return (AcessoEvento)base.MemberwiseClone();
        }

        #endregion

        #region [ Base Methods ]

        public override string DisplayName
        {
            get
            {
                return "";
            }
        }

        protected override void ClearPointers()
        {
            // Only the card cache is reset here. The user, point and location caches are left as
            // they are.
            _Card = null;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new AcessoEventoList(Database);
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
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

        #endregion

        #region [ Static Methods ]

        public static AcessoEvento GetByID(Sige3Database db, long ID)
        {
            AcessoEvento tos = new AcessoEvento(db);
            // Returns null when no row with this ID is selected.
            if (!tos.Select(ID))
                return null;

            return tos;
        }

        //Escrever o registo do evento
        public static void Registar(long refPontoAcesso, long refCartao,long refUtilizador, DateTime data,string obs, int TipoAcesso, int InOut)
        {
            // The event is always created on Sige3AppBase.Database, not on a caller-supplied
            // database.
            AcessoEvento evento = new AcessoEvento(Sige3AppBase.Database);
            
            evento.refAcessoPonto = refPontoAcesso;
            evento.refcartao = refCartao;
            evento.refutilizador = refUtilizador;
            evento.Data = data;
            evento.Observacao = obs;
            // TipoAcesso fills the validation column and InOut fills the direction column.
            // Swapping them changes both icons and both string columns.
            evento.TipoValidadeAsInt = TipoAcesso;
            evento.AcessoTipoAsInt = InOut;
            evento.Insert();
        }
       

        #endregion
    }

    /// <summary>
    /// Lista de objectos que na Sige3 estão na tabela: 'AcessoEvento'
    /// </summary>
    public class AcessoEventoList : regAcessoEventoList<AcessoEvento>
    {

        public AcessoEventoList(Sige3Database db)
            : base(db)
        {

        }

        public AcessoEventoList Clone()
        {
            return (AcessoEventoList)base.MemberwiseClone();
        }

        protected override AcessoEvento CreateItem(Sige3Database database)
        {
            return new AcessoEvento(database);
        }

        //Pesquisa por Data inicio e Data fim

        public void SelectByPeriodo(DateTime Inicio, DateTime Fim)
        {
            // Clearing first makes the list hold only the rows of this period query.
            this.Clear();
            base.SelectRowByPeriodo(Inicio, Fim);
        }

        public void SelectByPeriodoPosto(DateTime Inicio, DateTime Fim, long postoid)
        {
            this.Clear();
            base.SelectRowByPeriodoPosto(Inicio, Fim, postoid);
        }


        /// <summary>
        /// Sorts by date, then by time of day, then by descending ID.
        /// </summary>
        public void SortByDataHora()
        {
            // Dates are compared first. When the calendar date is equal, CompareHoraInv decides.
            // For example, two events on the same date and second with IDs 5 and 9 sort as 9 then
            // 5.
            this.Sort((utAcesso1, utAcesso2) =>
            {
                int result = MioCompare.Dates(utAcesso1.Data, utAcesso2.Data);
                return result != 0 ? result : CompareHoraInv(utAcesso1, utAcesso2);
            });
        }
        /// <summary>
        /// Orders by date and then by ascending ID. SortByDataHora goes through CompareHoraInv
        /// instead.
        /// </summary>
        private int CompareData(AcessoEvento utAcesso1, AcessoEvento utAcesso2)
        {
            int result = MioCompare.Dates(utAcesso1.Data, utAcesso2.Data);

            if (result == 0)
                return CompareId(utAcesso1, utAcesso2);
            else
                return result;
        }
        private int CompareId(AcessoEvento utAcesso1, AcessoEvento utAcesso2)
        {
            if (utAcesso1.ID < utAcesso2.ID) return -1;
            if (utAcesso1.ID > utAcesso2.ID) return +1;

            return 0;
        }
        private int CompareHoraInv(AcessoEvento utAcesso1, AcessoEvento utAcesso2)
        {
            // MioCompare.TimeHMS compares hours, minutes and seconds. An equal time falls through
            // to the descending ID comparison.
            int result = MioCompare.TimeHMS(utAcesso1.Data, utAcesso2.Data);

            if (result == 0)
                return CompareIdInv(utAcesso1, utAcesso2);
            else
                return result;
        }
        private int CompareIdInv(AcessoEvento utAcesso1, AcessoEvento utAcesso2)
        {
            // Reversed signs put the larger ID first.
            if (utAcesso1.ID > utAcesso2.ID) return -1;
            if (utAcesso1.ID < utAcesso2.ID) return +1;

            return 0;
        }
    }
}
