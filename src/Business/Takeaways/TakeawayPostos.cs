/*
 * Takeaway post entity over the generated table row, with update validation and lookup by id.
 * CanUpdate resets the error and flags NoPosto when refPosto is zero. ErrorMsg turns that code
 * into the resource text asking for a post to be defined, and deletion has no checks.
 */
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Produtos;

namespace QuabeLor.Business.Takeaways
{
    public class TakeawayPostos : tblTakeawayPostos
    {
        public enum Errors 
        { 
            none = 0,
            NoPosto = 1,
        }

        private Errors Error;

        public TakeawayPostos(Sige3Database db)
            : base(db)
        {
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NoPosto:
                    return Strings.MioResources.DefinaPosto;
                default:
                    return "";
            }
        }

        public override bool NoError
        {
            get { return (Error == Errors.none); }
        }

        public override bool CanUpdate()
        {
            Error = Errors.none;

            // Zero means no linked post, so the update is refused until refPosto is set.
            if (refPosto == 0) Error = Errors.NoPosto;

            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;

            return NoError;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new TakeawayPostosList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }

        /// <summary>
        /// Returns null when Select finds no row for the id.
        /// </summary>
        public static TakeawayPostos GetByID(long postoid)
        {
            TakeawayPostos item = new TakeawayPostos(Sige3.Business.Sige3AppBase.Database);
            if (item.Select(postoid))
                return item;
            else
                return null;
        }
    }
}
