/*
 * Holds a database-bound list of AlertaSistema records. GetAll builds an empty list for the given
 * database and fills it through SelectInfoSistema, and CreateItem supplies the item type the base
 * list works with.
 */
namespace QuabeLor.Business
{
    using Data;
using Data.Sige3;
    using Sige3.Business;

    public class AlertaSistemaList : AlertasList<AlertaSistema>, IWebCustomList
    {
        public AlertaSistemaList(Sige3Database db) : base(db) { }

        protected override AlertaSistema CreateItem(Sige3Database database)
        {
            return new AlertaSistema(database);
        }

        public AlertaSistemaList Clone() { return (AlertaSistemaList)MemberwiseClone(); }

        public bool Contains(AlertaSistema item) { return IndexOf(item) != -1; }

        public static AlertaSistemaList GetAll(Sige3Database db)
        {
            var result = new AlertaSistemaList(db);
            result.SelectInfoSistema();
            return result;
        }
    }
}
