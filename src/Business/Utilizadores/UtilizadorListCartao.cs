/*
 * Collects users as UtilizadorListCartaoItem objects, which also carry each user's card number. It
 * wraps a UtilizadorList and registers its own NewItem and AddItem methods with it. Every Select
 * method then forwards to that inner list.
 */
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Vectores;
using QuabeLor.Business.Cartoes;
using QuabeLor.Business.Turmas;
using QuabeLor.Copyright;
using QuabeLor.Data;

namespace QuabeLor.Business.Utilizadores
{
    class UtilizadorListCartao : List<UtilizadorListCartaoItem>
    {
        Sige3Database _database;
        /// <summary>
        /// Inner list that runs the queries; it is set up only in the constructor.
        /// </summary>
        UtilizadorList ul;

        public Sige3Database Database
        {
            get { return _database; }
        }
        public UtilizadorListCartao(Sige3Database db)
        {
            _database = db;
            ul = new UtilizadorList(db);
            // Both hooks are registered before any Select can be forwarded.
            ul.SetNewItem(NewItem);
            ul.SetAddItem(AddItem);
        }
        public object NewItem(Sige3Database db)
        {
            // Item factory for the inner list; it builds the card-aware item type.
            return new UtilizadorListCartaoItem(db);
        }
        public void AddItem(object o)
        {
            // The cast means any object other than a UtilizadorListCartaoItem throws
            // InvalidCastException.
            base.Add((UtilizadorListCartaoItem)o);
        }



        public void SelectAll()
        {
            // Each Select method here only forwards to the inner UtilizadorList with the same
            // arguments.
            ul.SelectAll();
        }
        public void SelectByBI(string BI)
        {
            ul.SelectByBI(BI);
        }
        public void SelectByTipo(UtilizadorTipos Tipo)
        {
            ul.SelectByTipo(Tipo);
        }
        public void SelectComCartao()
        {
            ul.SelectComCartao();
        }
        public void SelectComCartaoByTipo(UtilizadorTipos tipo)
        {
            ul.SelectComCartaoByTipo(tipo);
        }
        public void SelectAlunosByTurma(Turma turma)
        {
            ul.SelectAlunosByTurma(turma);
        }
        public void SelectVisitantes()
        {
            ul.SelectVisitantes();
        }
        public void SelectProfessores()
        {
            ul.SelectProfessores();
        }
    }
}
