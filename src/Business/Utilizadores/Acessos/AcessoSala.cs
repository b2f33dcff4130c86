/*
 * Represents one recorded room access: a card read at a reader, with the user, room, time,
 * direction, whether it was permitted and the reason. It extends a data-layer table record and
 * adds display helpers and lazily loaded links to the room and the user. The static Registar
 * copies an access-control result into a new record and hands it to the inherited Insert. The list
 * type returned by GetListInstance ties this record to AcessoSalaList.
 */
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.ControloAcessos.Results;
using QuabeLor.Business.Salas ;

namespace QuabeLor.Business.Utilizadores.Acessos
{
    public class AcessoSala : QuabeLor.Data.Sige3.tblAcessoSala 
    {

        private Sala _Sala;
        private Utilizador _Utilizador;

        public AcessoSala(QuabeLor .Data .Sige3 .Sige3Database db)
            :base (db )
        {

        }

        /// <summary>
        /// Binds the record to the application-wide database; Registar relies on this constructor,
        /// so every registered access goes there.
        /// </summary>
        public AcessoSala()
            :base (MioApplication.Database )
        {

        }
        




        public override string ErrorMsg()
        {
            return "";
        }

        public override bool CanUpdate()
        {
            return true;
        }

        public override bool CanDelete()
        {
            return true;
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new AcessoSalaList ();
        }

        /// <summary>
        /// Both this and HoraAsStr format the same Data value, one as a date and one as a time of
        /// day.
        /// </summary>
        public string DataAsStr
        {
            get
            {
                return MioConv.DateToStr(Data, "");
            }
        }

        public string HoraAsStr
        {
            get
            {
                return MioConv.TimeToStr(Data);
            }
        }

        public override string DisplayName
        {
            get { return ""; }
        }


        public override bool NoError
        {
            get { return true; }
        }


        /// <summary>
        /// Read-only alias of the stored Valid flag, which Registar sets from the result's Permit.
        /// </summary>
        public bool Permit
        {
            get
            {
                return Valid;
            }
            
        }

        /// <summary>
        /// The stored column is an int; this casts it to and from the AccessTypes enum, while
        /// InOutAsInt exposes the raw value.
        /// </summary>
        public QuabeLor .Types.Enums2.AccessTypes InOut
        {
            get
            {
                return (QuabeLor .Types.Enums2.AccessTypes )base.InOut ;
            }
            set
            {
                base.InOut =(int) value;
            }

        }

        public int InOutAsInt
        {
            get
            {
                return base.InOut ;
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
        /// Loaded on first access by refSala and cached in _Sala. If GetByID yields null, nothing
        /// is cached and the lookup runs again on the next access.
        /// </summary>
        public Sala Sala
        {
            get 
            {
                if (_Sala != null) return _Sala;

                _Sala = Sala.GetByID(Database, refSala);
                return _Sala;
            }
            
        }

        /// <summary>
        /// Returns an empty string when no room is found for refSala.
        /// </summary>
        public string NomeSala
        {
            get
            {
                if (Sala != null)
                    return Sala.Nome;
                return "";
            }
        }

        /// <summary>
        /// Cached the same way as Sala, keyed by refUtilizador.
        /// </summary>
        public Utilizador Utilizador
        {
            get
            {
                if (_Utilizador != null) return _Utilizador;

                _Utilizador = Utilizador.GetByID(Database, refUtilizador);
                return _Utilizador;
            }
        }
        /// <summary>
        /// Copies each result field onto a new record and stores the terminal id as the reader
        /// reference. InOut arrives as a plain number and is cast to AccessTypes.
        /// </summary>
        public static void Registar(AccessSalasResults res, long terminalid)
        {
            AcessoSala acesso = new AcessoSala ();
            acesso.Card = res.Serial;
            acesso.refUtilizador = res.UtilizadorID;
            acesso.Data = res.Data;
            acesso.refSala = res.SalaID;
            acesso.InOut = (QuabeLor.Types.Enums2.AccessTypes)res.InOut;
            acesso.Valid = res.Permit;
            acesso.Motivo = res.Motivo;
            acesso.refAcessoRegra = res.RegraID;
            acesso.refMxReader = terminalid;

            acesso.Insert();

        }

  
    }
}
