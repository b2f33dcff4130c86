/*
 * Typed list of drawing-to-group links; the CreateItem override makes each new item a DesenhoGrupo
 * on the database passed in, so items carry that type's validation.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Relatorios.Desenhos
{
    /// <summary>
    /// Links between drawings and report groups.
    /// </summary>
    public class DesenhoGrupoList : QuabeLor.Data.Sige3.rptDesenhoGrupoList<DesenhoGrupo>
    {
        public DesenhoGrupoList(Sige3Database db)
            : base(db)
        {
        }

        protected override DesenhoGrupo CreateItem(Sige3Database database)
        {
            return new DesenhoGrupo(database);
        }
    }
}
