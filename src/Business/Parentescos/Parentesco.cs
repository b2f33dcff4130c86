/*
 * Wraps a kinship row in entity hooks that allow any update or delete: Error has only the none
 * member, so NoError stays true, and ErrorMsg is empty.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Parentescos
{
    /// <summary>
    /// A kind of kinship (mother, father, grandparent ...) of a pre-enrolled pupil's relative.
    /// </summary>
    public class Parentesco : tblParentesco
    {
        public enum Errors
        {
            none
        }
        public Errors Error;

        public Parentesco(Sige3Database db)
            : base(db)
        {
        }

        public override string ErrorMsg()
        {
            return "";
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        /// <summary>
        /// Clears Error first, so a later NoError read agrees with the returned true.
        /// </summary>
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

        public override IDBEntityListBase GetListInstance()
        {
            return new ParentescoList(this.Database);
        }

        /// <summary>
        /// The kinship's display text is its Nome column.
        /// </summary>
        public override string DisplayName
        {
            get { return Nome; }
        }
    }
}
