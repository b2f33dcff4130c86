/*
 * Detail row of a FechoCaixa exposed through IWebCustomObject. It always binds to
 * Sige3AppBase.Database and returns a FechoCaixaDetalheList as its list instance.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Documentos.FechosCaixa
{
    public class FechoCaixaDetalhe : tblFechoCaixaDetalhe, IWebCustomObject
    {
        public FechoCaixaDetalhe()
            : base(Sige3AppBase.Database)
        {

        }
        public object GetListInstance()
        {
            return new FechoCaixaDetalheList();
        }

        public Type GetMyType
        {
            get { return this.GetType(); }
        }
    }
}
