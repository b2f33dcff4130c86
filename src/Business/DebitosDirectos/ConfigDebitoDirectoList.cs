/*
 * A typed list of direct-debit settings rows. CreateItem builds each loaded row as a
 * ConfigDebitoDirecto on the list's database.
 */
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.DebitosDirectos
{
    public class ConfigDebitoDirectoList : corConfigDebitoDirectoList<ConfigDebitoDirecto>
    {
        public ConfigDebitoDirectoList(Sige3Database db) : base(db) { }

        protected override ConfigDebitoDirecto CreateItem(Sige3Database database)
        {
            return new ConfigDebitoDirecto(database);
        }
    }
}
