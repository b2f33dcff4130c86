/*
 * A single card history entry: which operator, user, card type, card number and state were
 * recorded at a given time. Related objects (the operator, the card type and the card itself) are
 * looked up on first access and cached in private fields. A lookup that finds nothing is not
 * cached, so it is retried on the next access. The static Insert and InsertHistorico helpers build
 * a complete row from the running application's operator and the current time, then write it
 * immediately. Estado exposes the integer column as the CartaoEstados enum.
 */
using System;
using System.Linq;

using QuabeLor.Data.Sige3;
using QuabeLor.Data;

using QuabeLor.Types;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Config.Operadores;
using QuabeLor.Business.Utilizadores;
using CartaoEstados = QuabeLor.Types.Enums2.CartaoEstados;

namespace QuabeLor.Business.Cartoes
{
    public class CartaoHistorico : tblCartaoHistorico
    {

        #region / .ctor /

        /// <summary>
        /// Creates a new instance of this class
        /// </summary>
        /// <param name="db">QuabeLor.Data.Sige3.Sige3Database</param>
        public CartaoHistorico(Sige3Database db)
            : base(db)
        {
            // A fresh instance starts not deleted, stamped with the current time, with user and PC
            // set to zero.
            this.deleted = default(Deleteds);
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }
        #endregion / .ctor /

        #region / refoperador /

        private QuabeLor.Business.Config.Operadores.Operador _op;

        public QuabeLor.Business.Config.Operadores.Operador Operador
        {
            get
            {
                // Only a non-null result is cached, so when no operator is found the lookup runs
                // again on every access.
                if (this._op != null) return this._op;
                _op = QuabeLor.Business.Config.Operadores.Operador.Select(this.Database, this.refoperador);
                return this._op;
            }
        }
        public string OperadorNome
        {
            get
            {
                // Both the operator and its user may be missing; either case gives an empty name.
                if (this.Operador != null && Operador.Utilizador != null)
                    return Operador.Utilizador.Nome;
                return "";
            }
        }
        #endregion / refoperador /
        #region / tipo /

        private CartaoTipo _ct;
        private CartaoTipo CT
        {
            get
            {
                if (_ct != null) return _ct;
                // Unlike Operador and Cartao, the card type is looked up through the
                // application-wide database rather than this record's Database.
                _ct = Cartoes.CartaoTipo.Select(Sige3AppBase.Database, tipo);
                return _ct;
            }
        }
        public string TipoAsStr
        {
            get
            {
                if (CT != null) return CT.Nome;
                return "";
            }

        }
        #endregion / tipo /
        #region / cardnumber /

        private Cartao _c;
        public Cartao Cartao
        {
            get
            {
                if (_c != null) return _c;
                // The card is found by card number, not by an ID column, and is cached once a
                // non-null result comes back.
                _c = Cartao.GetByCardNumberForced(base.Database, cardnumber);
                return _c;
            }
        }
        #endregion / cardnumber /



        #region Estados

        public CartaoEstados Estado
        {
            // Plain casts in both directions with no range check, so an integer outside the enum
            // still round-trips as an unnamed CartaoEstados value.
            get { return (CartaoEstados)base.Estado; }
            set { base.Estado = (int)value; }
        }

        #endregion Estados




        #region Errors

        #region Errors

        public Errors Error;
        public enum Errors
        {
            none,
        }

        #endregion Errors

        #region General methods

        #region / equals /

        /// <summary>
        /// Identity is the row ID alone: two instances with the same ID are equal even if their
        /// other columns differ.
        /// </summary>
        public bool Equals(CartaoHistorico cardType)
        {
            if (cardType == null) return false;
            return cardType.ID == this.ID;
        }
        public override bool Equals(object obj)
        {
            // Requires an exact type match, so an instance of a derived type never compares equal
            // here.
            if (obj == null || obj.GetType() != typeof(CartaoHistorico)) return false;
            return Equals((CartaoHistorico)obj);
        }
        #endregion / equals /

        #region / clone /

        public CartaoHistorico Clone()
        {
            // Shallow copy: the cached operator, card type and card references are shared with the
            // original.
            return (CartaoHistorico)this.MemberwiseClone();
        }
        #endregion / clone /

        #endregion General methods

        #region / ErrorMsg /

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
        #endregion / ErrorMsg /
        #region NoError
        public override bool NoError { get { return Error == Errors.none; } }
        #endregion

        #endregion Errors
        #region / CanUpdate /

        /// <summary>
        /// Clears Error and so always returns true.
        /// </summary>
        public override bool CanUpdate()
        {
            this.Error = Errors.none;
            return this.NoError;
        }

        #endregion / CanUpdate /

        #region / CanDelete /

        public override bool CanDelete()
        {
            this.Error = Errors.none;
            return this.NoError;
        }
        #endregion / CanDelete /
        #region / Select methods /

        /// <summary>
        /// Returns null when no row with that ID exists.
        /// </summary>
        public static CartaoHistorico Select(Sige3Database db, Int64 ID)
        {
            CartaoHistorico result = new CartaoHistorico(db);
            if (!result.Select(ID)) result = null;
            return result;
        }

        #endregion / Select methods /
        #region / GetListInstance /

        public override IDBEntityListBase GetListInstance()
        {
            return new CartaoHistoricoList(base.Database);
        }
        #endregion / GetListInstance /

        #region INavigation
        public override string DisplayName { get { return ""; } }
        #endregion INavigation

        /// <summary>
        /// Does nothing when the card type is null. Otherwise it records the current application
        /// operator, the given user, the type ID, the card number and the state (the int is cast to
        /// CartaoEstados), stamps it with Sige3AppBase.Now and inserts it straight away.
        /// </summary>
        internal static void Insert(long userid, long cardnumber, CartaoTipo ct, int estado)
        {
            if (ct == null) return;
            CartaoHistorico ch = new CartaoHistorico(Sige3AppBase.Database);
            ch.refoperador = QuabeLor.Applications.MioApplicationBase.Info.Operator.ID;
            ch.refutilizador = userid;
            ch.tipo = ct.ID;
            ch.cardnumber = cardnumber;
            ch.Estado = (CartaoEstados)estado;
            ch.data = Sige3AppBase.Now;
            ch.Insert();
        }

        /// <summary>
        /// Identical to Insert except that it also stores the Obs text.
        /// </summary>
        internal static void InsertHistorico(long userid, long cardnumber, CartaoTipo ct, int estado,string Obs)
        {
            if (ct == null) return;
            CartaoHistorico ch = new CartaoHistorico(Sige3AppBase.Database);
            ch.refoperador = QuabeLor.Applications.MioApplicationBase.Info.Operator.ID;
            ch.refutilizador = userid;
            ch.tipo = ct.ID;
            ch.cardnumber = cardnumber;
            ch.Estado = (CartaoEstados)estado;
            ch.Obs = Obs;
            ch.data = Sige3AppBase.Now;
            ch.Insert();
        }
    }
}
