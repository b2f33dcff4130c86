using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Net.Frames;
using QuabeLor.Applications.Infos;

namespace QuabeLor.Business.Entidades
{
    /// <summary>
    /// Entity (school, company) with its own database. The principal entities are the ones an
    /// application chooses among when none is selected.
    /// </summary>
    public class Entidade : tblEntidade, IEntidadeBase
    {
        public Entidade(Sige3Database db) : base(db) { }

        /// <summary>
        /// Returns null when the ID is not found.
        /// </summary>
        public static Entidade GetByID(long id)
        {
            var e = new Entidade(Sige3AppBase.Database);
            if (!e.Select(id)) return null;
            return e;
        }

        /// <summary>
        /// The connection data of this entity's database, as stored on the entity.
        /// </summary>
        public DBConnectionStringResponse GetConnectionString()
        {
            return new DBConnectionStringResponse(Nome, Server, DatabaseName, Username, Password);
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new EntidadeList(Database);
        }

        public override string DisplayName => Nome;
    }
}
