/*
 * Loads AcessoLotacaoGrupoUtilizador rows either for one AcessoLocal, through the AcessoLocal
 * constructor, or for one UtilizadorGrupo, through GetbyGrupo. It can also find a row's position
 * by group ID. Items are built by CreateItem on the list's database, and each selection fills this
 * list in place.
 */
using QuabeLor;

using QuabeLor.Sige3.Business;

using QuabeLor.Business;

using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Grupos;

using QuabeLor.Data;
using QuabeLor.Data.Sige3;


namespace QuabeLor.Business.ControloAcessos
{
    public class AcessoLotacaoGrupoUtilizadorList : tblAcessoLotacaoGrupoUtilizadorList<AcessoLotacaoGrupoUtilizador>
    {
        public AcessoLotacaoGrupoUtilizadorList(Sige3Database db) : base(db) { }

        public AcessoLotacaoGrupoUtilizadorList(AcessoLocal acessolocal) : this(acessolocal.Database)
        {
            SelectByAcessoLocal(acessolocal);
        }

        void SelectByAcessoLocal(AcessoLocal acessolocal)
        {
            // A null AcessoLocal leaves the list empty instead of running a query.
            if (acessolocal == null) return;
            SelectRowByAcessoLocal(acessolocal.ID);
        }

        #region overrides

        public new AcessoLotacaoGrupoUtilizadorList Clone()
        {
            // MemberwiseClone makes a shallow copy, so the clone shares every field value and
            // reference with the original list.
            return (AcessoLotacaoGrupoUtilizadorList)MemberwiseClone();
        }

        protected override AcessoLotacaoGrupoUtilizador CreateItem(Sige3Database database)
        {
            return new AcessoLotacaoGrupoUtilizador(database);
        }

        #endregion

      

        
        //
        // Users
        //
       
        public static AcessoLotacaoGrupoUtilizadorList GetbyGrupo(UtilizadorGrupo ug)
        {
            // Uses the application-wide Sige3AppBase.Database, not a database supplied by the
            // caller.
            AcessoLotacaoGrupoUtilizadorList n = new AcessoLotacaoGrupoUtilizadorList(Sige3AppBase.Database);
            
            n.SelectRowByGrupo(ug.ID);

            return n;
        }

        /// <summary>
        /// Linear scan that returns the first item whose refGrupoUtilizador equals id, or -1 when
        /// none does. For example, items with groups 4, 9, 9 and an id of 9 give 1.
        /// </summary>
        public int IndexofGrupoID(long id)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].refGrupoUtilizador == id) return i;
            }

            return -1;
        }
    }
}
