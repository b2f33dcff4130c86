/*
 * Represents a report location record. Its only error value is none, so CanUpdate and CanDelete
 * always succeed and ErrorMsg is always empty. GetByID and the list's GetAll both work on the
 * shared application database, and DisplayName shows the Local text.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using System.Linq;
using QuabeLor.Types;
using QuabeLor.Business.Relatorios.Filters;
using System.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;

namespace QuabeLor.Business.RelatorioLocals
{
    public partial class RelatorioLocal: rptRelatorioLocal
    {

         public RelatorioLocal(Sige3Database db) : base(db)
        {
            
        }
         
         /// <summary>
         /// Returns null when Select finds no row with this id.
         /// </summary>
         public static RelatorioLocal GetByID(long id)
         {
             RelatorioLocal rt= new RelatorioLocal(Sige3AppBase.Database);
             return rt.Select(id) ? rt : null;
         }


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
            return new RelatorioLocalList(Database);
        }

        public override string DisplayName
        {
            // Shows the stored location text, which RelatorioContexto.Contexto also reads.
            get{return Local;}
        }


        public enum Errors
        {
            none,
            
        }
    }

    public partial class RelatorioLocalList: rptRelatorioLocalList<RelatorioLocal>
    {
        public RelatorioLocalList(Sige3Database db) : base(db)
        {
        }

        /// <summary>
        /// The base list calls this once per loaded row, so each item shares the list's database.
        /// </summary>
        protected override RelatorioLocal CreateItem(Sige3Database database)
        {
            return new RelatorioLocal(database);
        }

        public static RelatorioLocalList GetAll()
        {
            RelatorioLocalList list = new RelatorioLocalList(Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }
    }
}
