/*
 * Holds a direct-debit client: an account number in NIB tied to a Terceiro through refterceiro.
 * CanUpdate checks the NIB, then that refterceiro is set, then that no other row uses the same
 * Terceiro, stopping at the first failure and keeping it in Error for ErrorMsg. GetByTerceiroID
 * returns the stored row or a new unsaved one preset with the Terceiro ID.
 */
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Types;

namespace QuabeLor.DebitosDirectos.Data
{
    public class DDUtilizador : tblDebitosDirectosUtilizadores
    {
        public DDUtilizador(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        /// <summary>
        /// Neither set nor read in this class.
        /// </summary>
        public decimal SaldoToSend { get; set; }

        private QuabeLor.Business.Terceiros.Terceiro _terceiro = null;
        /// <summary>
        /// Loaded via Terceiro.GetByID on refterceiro at first get; a null result is not cached, so
        /// the next get looks again, and changing refterceiro later does not reset a loaded value.
        /// </summary>
        public QuabeLor.Business.Terceiros.Terceiro Terceiro
        {
            get
            {
                if (_terceiro != null)
                    return _terceiro;

                _terceiro = QuabeLor.Business.Terceiros.Terceiro.GetByID(this.refterceiro);
                return _terceiro;
            }
        }

        /// <summary>
        /// MemberwiseClone is shallow, so the copy shares any cached Terceiro.
        /// </summary>
        public DDUtilizador Clone()
        {
            return (DDUtilizador)this.MemberwiseClone();
        }

        #region igual

        public bool Equals(DDUtilizador exemplo)
        {
            if (exemplo == null)
                return false;

            return (exemplo.ID == ID);
        }

        /// <summary>
        /// Length must be 16 to 34. Values not starting with "PT50" pass on length alone; those
        /// that do must be exactly 25 characters with digits from index 7 on, so a 25-character
        /// "PT50" value with a letter at index 10 fails.
        /// </summary>
        private bool TestaNIB()
        {
            if (NIB.Length < 16 || NIB.Length > 34)
                return false;

            if (NIB.Substring(0, 4) != "PT50")
                return true;

            if (NIB.Length != 25)
                return false;

            for (int i = 7; i < NIB.Length; i++)
            {
                if (NIB[i] != '0'
                    && NIB[i] != '1'
                    && NIB[i] != '2'
                    && NIB[i] != '3'
                    && NIB[i] != '4'
                    && NIB[i] != '5'
                    && NIB[i] != '6'
                    && NIB[i] != '7'
                    && NIB[i] != '8'
                    && NIB[i] != '9')
                {
                    return false;
                }
            }

            return true;
        }

        #endregion igual

        #region Errors

        public enum Errors
        {
            none,
            UtilizadorInvalido,
            NibInvalido,
            UtilizadorJaExistente
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.UtilizadorInvalido:
                    return QuabeLor.Strings.MioResources.ClienteInvalido;
                case Errors.NibInvalido:
                    return QuabeLor.Strings.MioResources.NIBInvalido;
                case Errors.UtilizadorJaExistente:
                    return QuabeLor.Strings.MioResources.JaExisteEsteClienteConfigurado;
            }

            return "";
        }

        #endregion Errors

        #region validity

        public Errors Error;

        public override bool NoError { get { return Error == Errors.none; } }
        /// <summary>
        /// Each later check runs only while NoError, so Error holds the first failure: an invalid
        /// NIB is reported even when refterceiro is also 0.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            
            if (NoError && !TestaNIB())
                Error = Errors.NibInvalido;
            
            if (NoError && this.refterceiro == 0)
                Error = Errors.UtilizadorInvalido;

            if (NoError && UtilizadorRepetido())
                Error = Errors.UtilizadorJaExistente;
            
            return NoError;
        }

        /// <summary>
        /// Any row for the same Terceiro with a different ID counts as a duplicate: row 7 for
        /// Terceiro 100 passes while it is the only one, but another row, say ID 9, for Terceiro
        /// 100 makes it fail.
        /// </summary>
        private bool UtilizadorRepetido()
        {
            DDUtilizadorList clientes = new DDUtilizadorList(Sige3AppBase.Database);
            clientes.SelectByClienteID(refterceiro);

            if (clientes.Count == 0)
                return false;

            for (int i = 0; i < clientes.Count; i++)
            {
                if (clientes[i].ID != this.ID && clientes[i].refterceiro == this.refterceiro)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Always allows deletion after resetting Error.
        /// </summary>
        public override bool CanDelete()
        {
            Error = Errors.none;
        
            return NoError;
        }


        #endregion validity

        #region DBTableBase

        /// <summary>
        /// Returns null when Select finds no row with this ID.
        /// </summary>
        public static DDUtilizador GetByID(Sige3Database db, long ID)
        {
            DDUtilizador x = new DDUtilizador(db);
            if (!x.Select(ID))
                return null;

            return x;
        }

        /// <summary>
        /// Never returns null: no match gives a new unsaved DDUtilizador with refterceiro set, and
        /// several matches return the first.
        /// </summary>
        public static DDUtilizador GetByTerceiroID(Sige3Database db, long ID)
        {
            DDUtilizador ret;
            DDUtilizadorList lst = new DDUtilizadorList(db);
            lst.SelectRowByCliente(ID);

            if (lst.Count == 0)
            {
                ret = new DDUtilizador(db);
                ret.refterceiro = ID;
                return ret;
            }

            return lst[0];
        }

        #endregion DBTableBase


        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new DDUtilizadorList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
    }
}
