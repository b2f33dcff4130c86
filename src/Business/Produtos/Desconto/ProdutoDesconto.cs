/*
 * Decides whether one stored product discount applies to a user. Tipo picks which reference column
 * is compared: the user's ID, groups, turma, class, or the escalão the caller passes in. A match
 * yields the stored Desconto; otherwise the result is null.
 */
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Produtos.Desconto
{
    /// <summary>
    /// A discount on a product for one user, group, escalão, cycle, school year, class (turma) or
    /// user class, as Tipo says.
    /// </summary>
    public class ProdutoDesconto : tblProdutoDesconto
    {
        public ProdutoDesconto(Sige3Database db)
            : base(db)
        {
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new ProdutoDescontoList(Database);
        }

        public new ProdutoDescontoTipos Tipo
        {
            get { return (ProdutoDescontoTipos)base.Tipo; }
            set { base.Tipo = (int)value; }
        }

        /// <summary>
        /// The discount when it applies to the user (whose product escalão is given), else null.
        /// </summary>
        public double? getDesconto(Utilizador u, long escalaoId)
        {
            // With no user nothing can match, so there is no discount.
            if (u == null) return null;
            bool aplica;
            switch (Tipo)
            {
                case ProdutoDescontoTipos.Utilizador:
                    aplica = refUtilizador == u.ID;
                    break;
                case ProdutoDescontoTipos.Grupo:
                    // Applies when any of the user's groups has the stored group ID.
                    aplica = u.Grupos.Exists(g => g.ID == refUtilizadorGrupo);
                    break;
                case ProdutoDescontoTipos.Escalão:
                    // The escalão comes from the caller and is not read from the user here.
                    aplica = refEscalao == escalaoId;
                    break;
                case ProdutoDescontoTipos.Ciclo:
                    // The cycle, year and turma checks need the user's turma, so a user without
                    // one never matches these three types.
                    aplica = u.Turma != null && u.Turma.refCiclo == refCiclo;
                    break;
                case ProdutoDescontoTipos.Ano:
                    aplica = u.Turma != null && u.Turma.refAno == refAno;
                    break;
                case ProdutoDescontoTipos.Turma:
                    aplica = u.Turma != null && u.Turma.ID == refTurma;
                    break;
                case ProdutoDescontoTipos.Classe:
                    aplica = u.refUtilizadorClasse == refUtilizadorClasse;
                    break;
                // A Tipo value outside the known members never applies.
                default:
                    aplica = false;
                    break;
            }
            if (!aplica) return null;
            return Desconto;
        }
    }
}
