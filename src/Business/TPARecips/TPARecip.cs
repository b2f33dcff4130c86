/*
 * Wraps TPARecip records with validation that always passes, a GetByID that returns null when no
 * row is selected, and a list whose GetAll loads every row from the shared application database.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using System.Linq;
using QuabeLor.Types;
using QuabeLor.Business.Relatorios.Filters;
using System.Data;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.TPARecips
{
    public partial class TPARecip : tblTPARecip
   {
         public TPARecip(Sige3Database db) : base(db)
        {
            
        }
         
         public static TPARecip GetByID(long id)
         {
             TPARecip rt= new TPARecip(Sige3AppBase.Database);
             if (rt.Select(id))
                 return(rt);
             else
                 return null;
         }


        /// <summary>
        /// The only value is none, so NoError is always true and ErrorMsg always returns an empty
        /// string.
        /// </summary>
        private Errors Error;

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.none:
                    
                    break;                
                default:
                    break;
            }
            return "";
        }

        public override bool NoError { get { return Error == Errors.none; } }

        /// <summary>
        /// Resets Error to none and succeeds, so an update is never blocked at this level.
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
            return new TPARecipList(Database);
        }

        public override string DisplayName
        {
            get{return "";}
        }


        public enum Errors
        {
            none,
            
        }
    }

    public partial class TPARecipList: tblTPARecipList<TPARecip>
    {
        public TPARecipList(Sige3Database db) : base(db)
        {
        }

        /// <summary>
        /// The base list calls this once per loaded row, so each item shares the list's database.
        /// </summary>
        protected override TPARecip CreateItem(Sige3Database database)
        {
            return new TPARecip(database);
        }

        public static TPARecipList GetAll()
        {
            TPARecipList list = new TPARecipList(Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }
    }
}
