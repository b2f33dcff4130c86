/*
 * Binds the global access-record table types to the shared application database, so the web layer
 * can create an item or a list without passing a database. AcessosGlobalList builds each row as an
 * AcessosGlobal through CreateItem, and the extra properties turn the stored access type and date
 * into display text.
 */
using System;

using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types.Enums2;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Acessos
{
    public class AcessosGlobal : tblAcessosGlobal, IWebCustomObject
    {
        public AcessosGlobal()
            : base(Sige3AppBase.Database)
        {
        }

        public string TipoAcessoAsStr
        {
            // Casts the stored numeric type to AccessTypes before ToString, so a value with no
            // matching enum member prints as its number.
            get { return ((AccessTypes)TipoAcesso).ToString(); }
        }

        public string Data_D
        {
            get { return QuabeLor.MioConv.DateToStr(Data); }
        }

        public string Data_H
        {
            get { return QuabeLor.MioConv.TimeToStr(Data); }
        }

        #region IWebCustomObject Membros

        public object GetListInstance()
        {
            return new AcessosGlobalList();
        }
         public Type GetMyType
        {
             get { return this.GetType(); }
        }
        
        #endregion
    }

    public class AcessosGlobalList : tblAcessosGlobalList<AcessosGlobal>, IWebCustomList
    {
        public AcessosGlobalList()
            : base(Sige3AppBase.Database)
        {
        }

        protected override AcessosGlobal CreateItem(Sige3Database database)
        {
            return new AcessosGlobal();
        }
    }
}
