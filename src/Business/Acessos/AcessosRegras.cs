/*
 * Wraps access-day, access-rule and dashboard entities in classes with parameterless constructors
 * bound to Sige3AppBase.Database. This lets the IWebCustomObject and IWebCustomList consumers
 * create them without supplying a database. Each object reports its list type through
 * GetListInstance and its runtime type through GetMyType. PlacasDashboard also exposes its numeric
 * Tipo as a TerminalTipos string, and PlacasDashboardList.GetAll loads every row.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using System.Xml.Serialization;
using QuabeLor.Applications;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Biometria;
using QuabeLor.Business.Biometria.ActivitySync;

namespace QuabeLor.Business.Acessos
{
    #region AcessosD
    public class AcessosD : AcessosDias, IWebCustomObject
    {
        public AcessosD() : base(Sige3AppBase.Database) { }
        #region IWebCustomObject implementation
        public object GetListInstance()
        {
            return new AcessosDList();
        }
        /// <summary>
        /// Returns the runtime type, so a derived instance reports its own type, not AcessosD.
        /// </summary>
        public Type GetMyType { get { return this.GetType(); } }
        #endregion
    }
    #endregion
    #region AcessosDList
    public class AcessosDList : AcessosDiasList<AcessosD>, IWebCustomList
    {
        public AcessosDList() : base(Sige3AppBase.Database) { }

        /// <summary>
        /// The database argument is ignored; the new item binds to Sige3AppBase.Database through
        /// its parameterless constructor.
        /// </summary>
        protected override AcessosD CreateItem(Sige3Database database)
        {
            return new AcessosD();
        }
    }
    #endregion

    #region AcessosRegras
    public class AcessosRegras : tblAcessosRegras, IWebCustomObject
    {
        public AcessosRegras() : base(Sige3AppBase.Database) { }
        #region IWebCustomObject implementation
        public object GetListInstance()
        {
            return new AcessosRegrasList();
        }
        public Type GetMyType { get { return this.GetType(); } }
        #endregion
    }
    #endregion
    #region AcessosRegrasList
    public class AcessosRegrasList : tblAcessosRegrasList<AcessosRegras>, IWebCustomList
    {
        public AcessosRegrasList() : base(Sige3AppBase.Database) { }

        protected override AcessosRegras CreateItem(Sige3Database database)
        {
            return new AcessosRegras();
        }
    }
    #endregion
    #region AcessosDashboard
    public class PlacasDashboard : AcessosDashboard, IWebCustomObject
    {
        public PlacasDashboard() : base(Sige3AppBase.Database) { }

        public string TipoAsStr
        {
            get
            {
                // Casts the numeric Tipo to TerminalTipos and formats it with EnumT.ToString.
                return EnumT.ToString((TerminalTipos)Tipo);
            }
        }

        /// <summary>
        /// Declared with new, so it hides the inherited GetListInstance; a call made through a
        /// base-type reference does not reach this version.
        /// </summary>
        public new object GetListInstance()
        {
            return new PlacasDashboardList();
        }

        public Type GetMyType
        {
            get { return this.GetType(); }
        }
    }
    #endregion
    #region AcessosDashboardList
    public class PlacasDashboardList : AcessosDashboardList<PlacasDashboard>, IWebCustomList
    {
        public PlacasDashboardList() : base(Sige3AppBase.Database) { }

        protected override PlacasDashboard CreateItem(Sige3Database database)
        {
            return new PlacasDashboard();
        }

        /// <summary>
        /// Creates a list on Sige3AppBase.Database and fills it with every row returned by
        /// SelectAll.
        /// </summary>
        public static PlacasDashboardList GetAll()
        {
            PlacasDashboardList list = new PlacasDashboardList();
            list.SelectAll();
            return list;
        }
    }
    #endregion
}
