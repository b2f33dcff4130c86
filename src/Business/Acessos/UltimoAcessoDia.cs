/*
 * Binds the last-access types to the shared application database through parameterless
 * constructors, so the web layer can create an item or a list directly. UltimoAcessoDiaList
 * creates each row as an UltimoAcessoDia, and that item's GetListInstance returns a new list of
 * the same kind.
 */
using System;

using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Acessos
{
    public class UltimoAcessoDia : UltimoAcesso, IWebCustomObject
    {
        public UltimoAcessoDia()
            : base(Sige3AppBase.Database)
        {
        }

        #region IWebCustomObject Membros

        public object GetListInstance()
        {
            return new UltimoAcessoDiaList();
        }

        public Type GetMyType
        {
            get { return this.GetType(); }
        }
        #endregion
    }

    public class UltimoAcessoDiaList : UltimoAcessoList<UltimoAcessoDia>, IWebCustomList
    {
        public UltimoAcessoDiaList()
            : base(Sige3AppBase.Database)
        {
        }

        protected override UltimoAcessoDia CreateItem(Sige3Database database)
        {
            return new UltimoAcessoDia();
        }
    }
}
