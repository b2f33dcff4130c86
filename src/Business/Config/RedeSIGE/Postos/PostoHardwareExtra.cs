/*
 * Business entity for the extra hardware row linked to a posto hardware record. It adds no
 * validation of its own, so CanUpdate and CanDelete always pass and its error text is empty.
 * GetByPostoHardware loads the matching rows through PostoHardwareExtraList and returns the first
 * one, or null when there are none.
 */
using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Strings;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Config.RedeSIGE.Postos
{
    public class PostoHardwareExtra : corPostoHardwareExtra
    {
        public override string DisplayName
        {
            get { return ""; }
        }

        public enum Errors
        {
            none
        }
        /// <summary>
        /// Holds the outcome of the last CanUpdate or CanDelete call. Errors.none is the only
        /// member, so NoError is always true.
        /// </summary>
        public Errors Error;

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        public PostoHardwareExtra(Sige3Database db)
            : base(db)
        {
        }

        /// <summary>
        /// Ignores its argument, because there are no error cases to describe.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            return "";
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

        /// <summary>
        /// Returns a PostoHardwareExtraList.
        /// </summary>
        public override Data.IDBEntityListBase GetListInstance()
        {
            return new PostoHardwareExtraList(Database);
        }

        #region INetworkModel Members


        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        #endregion

        /// <summary>
        /// When several rows exist for the same posto hardware, only the first one in the order
        /// returned by the select is used.
        /// </summary>
        public static PostoHardwareExtra GetByPostoHardware(PostoHardware postoHardware)
        {
            PostoHardwareExtraList l=PostoHardwareExtraList.GetByPostoHardware(postoHardware);
            if (l.Count > 0)
                return l[0];
            else
                return null;
        }
    }
}
