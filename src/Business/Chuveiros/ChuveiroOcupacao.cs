/*
 * Records a use of a Chuveiro by a user. InsertOcupacao writes a new row with the user, the
 * Chuveiro, a status, the start time and the duration. InsertFecho closes the occupied rows for a
 * Chuveiro by setting Fim and the Livre status. Status is stored as an int and exposed both as
 * StatusMaquina and raw. Validation never fails, and the display name comes from the linked
 * Chuveiro, which is loaded lazily.
 */
using QuabeLor.Business.Config.RedeSIGE.Lavandarias;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Business;
using System;

namespace QuabeLor.Business.Chuveiros
{
    public class ChuveiroOcupacao : QuabeLor.Data.Sige3.tblChuveiroOcupacao
    {
        public enum Errors
        {
            none,
            NomeNull,
        }
        public Errors Error;


        //---------- relações
        private Chuveiro _Chuveiro;

        //construtor
        public ChuveiroOcupacao(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            deleted = QuabeLor.Data.Deleteds.NotDeleted;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0; PC = 0;
        }


        //mètodos


        public StatusMaquina Status
        {
            // The cast doesn't check range, so a stored int with no matching StatusMaquina member
            // comes back as that bare numeric value.
            get { return (StatusMaquina)base.Status; }
            set { base.Status = (int)value; }
        }
        /// <summary>
        /// Raw int view of the same stored column.
        /// </summary>
        public int StatusAsInt
        {
            get { return base.Status; }
            set { base.Status = value; }
        }
        

        /// <summary>
        /// Shallow copy: the cached Chuveiro object is shared.
        /// </summary>
        public ChuveiroOcupacao Clone()
        {
            return (ChuveiroOcupacao)this.MemberwiseClone();
        }
        public bool Equals(ChuveiroOcupacao ChuveiroOcupacao)
        {
            if (ChuveiroOcupacao == null)
                return false;
            else
                return ChuveiroOcupacao.ID == ID;
        }
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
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

        public override bool CanUpdate()
        {
            Error = Errors.none;

            return (Error == Errors.none);
        }

        public override bool CanDelete()
        {
            Error = Errors.none;

            return (Error == Errors.none);
        }

        /// <summary>
        /// A null db uses the application-wide database. Returns null when no row matches.
        /// </summary>
        public static ChuveiroOcupacao Select(QuabeLor.Data.Sige3.Sige3Database db, long ID)
        {
            if (db == null)
                db = QuabeLor.Sige3.Business.Sige3AppBase.Database;

            ChuveiroOcupacao ChuveiroOcupacao = new ChuveiroOcupacao(db);
            if (!ChuveiroOcupacao.Select(ID))
                return null;
            else
                return ChuveiroOcupacao;
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new ChuveiroOcupacaoList(this.Database);
        }

        // propriedades virtuais e calculated
        public override string DisplayName
        {
            get
            {
                // The first read queries the Chuveiro, and its DisplayName in turn queries that
                // Chuveiro's controller.
                return this.Chuveiro.DisplayName;
            }

        }

        //--------------- static

        public static void InsertFecho(Chuveiro lm)
        {
            // A null Chuveiro does nothing.
            if (lm == null )
                return;

            ChuveiroOcupacaoList list = new ChuveiroOcupacaoList(Sige3AppBase.Database);
            // Only the rows that SelectRowByChuveiroOcupado returns for this Chuveiro ID are
            // closed, each with its own Update call.
            list.SelectRowByChuveiroOcupado(lm.ID);

            for (int i = 0; i < list.Count; i++)
            {
                // Every closed row gets the same end time, Sige3AppBase.Now.
                list[i].Fim =Sige3AppBase.Now;
                list[i].Status = StatusMaquina.Livre;
                list[i].Update();
            }
        }
        
        public static void InsertOcupacao(Utilizador currentUser, Chuveiro chuveiro, StatusMaquina statusMaquina, DateTime data, double tempo)
        {
            // Does nothing, silently, without both a user and a Chuveiro.
            if (currentUser == null || chuveiro == null)
                return;

            ChuveiroOcupacao co = new ChuveiroOcupacao(Sige3AppBase.Database);

            co.refUtilizador = currentUser.ID;
            co.refChuveiro = chuveiro.ID;
            co.Status = statusMaquina;
            // Data and Inicio both take the given time. Fim isn't set here; InsertFecho sets it.
            co.Data = data;
            co.Inicio = data;
            // The cast truncates toward zero, e.g. 7.9 becomes 7 and -0.5 becomes 0.
            co.Tempo = (int)tempo;
            co.Insert();

        }

        //--------------- relações

        public Chuveiro Chuveiro
        {
            get
            {
                if (_Chuveiro != null)
                    return _Chuveiro;
                else
                {
                    // Uses the application-wide database. The object is cached even if Select
                    // finds no row, and it isn't reloaded if refChuveiro changes.
                    _Chuveiro = new Chuveiro(Sige3AppBase.Database);
                    this._Chuveiro.Select(this.refChuveiro);
                    return _Chuveiro;
                }
            }
        }
    }

}
