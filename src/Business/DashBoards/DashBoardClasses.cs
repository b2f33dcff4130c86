using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;

namespace QuabeLor.Business.DashBoards
{
    /// <summary>
    /// Os Objectos que na Sige3 estão na tabela: 'tblDashBoardStock'
    /// </summary>
    public class DashBoardStock : tblDashboardStock
    {
        /// <summary>
        /// The database is handed to the base table class, which performs all reads and writes.
        /// </summary>
        public DashBoardStock(Sige3Database db)
            : base(db)
        {
          
        }

        /// <summary>
        /// MemberwiseClone is a shallow copy, so reference fields are shared with the original.
        /// </summary>
        public DashBoardStock Clone()
        {
            return (DashBoardStock)base.MemberwiseClone();
        }
    }

    /// <summary>
    /// Lista de objectos que na Sige3 estão na tabela: 'tblDashBoardStock'
    /// </summary>
    public class DashBoardStockList : tblDashboardStockList<DashBoardStock>
    {
        public DashBoardStockList(Sige3Database db)
            : base(db)
		{
		}

        /// <summary>
        /// Factory the base list uses to build each item as rows are loaded.
        /// </summary>
        protected override DashBoardStock CreateItem(Sige3Database database)
        {
            
            return new DashBoardStock(database);
        }

       
    }

    /// <summary>
    /// Os Objectos que na Sige3 estão na tabela: 'BioDashBoardAcessos'
    /// </summary>
    public class BDashBoardAcessos : BioDashBoardAcessos, IWebCustomObject
    {
        /// <summary>
        /// Always binds to Sige3AppBase.Database, whatever database the owning list was built with.
        /// </summary>
        public BDashBoardAcessos()
            : base(Sige3AppBase.Database)
        {
        }

        /// <summary>
        /// Label keyed by Modo and TipoAcesso: Modo 0 means attendance records, Modo 1 or 5 means
        /// access records, and TipoAcesso 0 picks the valid label.
        /// </summary>
        public string NomeAsStr
        {
            get
            {
                // Any Modo outside 0, 1 and 5 yields an empty string, not an error.
                if (Modo == 0)
                {
                    if (TipoAcesso == 0)
                        return MioResources.Registos_de_assiduidade;
                    else
                        return MioResources.Registos_de_assiduidade_invalidos;
                }
                else if (Modo == 1 || Modo == 5)
                {
                    if (TipoAcesso == 0)
                        return MioResources.Registos_de_acessos_validos;
                    else
                        return MioResources.Registos_de_acessos_invalidos;
                }
                else
                    return "";
            }
        }

        /// <summary>
        /// Lets generic code get the matching list type from an item instance.
        /// </summary>
        public object GetListInstance()
        {
            return new BDashBoardAcessosList();
        }

        public Type GetMyType
        {
            get { return GetType(); }
        }
    }

    /// <summary>
    /// Lista de objectos que na Sige3 estão na tabela: 'BioDashBoardAcessos'
    /// </summary>
    public class BDashBoardAcessosList : BioDashBoardAcessosList<BDashBoardAcessos>
    {
        public BDashBoardAcessosList()
            : base(Sige3AppBase.Database)
		{
        }

        /// <summary>
        /// The database argument is ignored; the item's parameterless constructor uses the shared
        /// database.
        /// </summary>
        protected override BDashBoardAcessos CreateItem(Sige3Database database)
        {
            return new BDashBoardAcessos();
        }

        
    }

    /// <summary>
    /// Os Objectos que na Sige3 estão na tabela: 'BioDashBoardOffline'
    /// </summary>
    public class BDashBoardOffline : BioDashBoardOffline, IWebCustomObject
    {
        public BDashBoardOffline()
            : base(Sige3AppBase.Database)
        {
        }

        public object GetListInstance()
        {
            return new BDashBoardOfflineList();
        }

        public Type GetMyType
        {
            get { return GetType(); }
        }
    }

    /// <summary>
    /// Lista de objectos que na Sige3 estão na tabela: 'BioDashBoardOffline'
    /// </summary>
    public class BDashBoardOfflineList : BioDashBoardOfflineList<BDashBoardOffline>
    {
        public BDashBoardOfflineList()
            : base(Sige3AppBase.Database)
		{
        }

        /// <summary>
        /// The database argument is ignored, as with the other dashboard lists.
        /// </summary>
        protected override BDashBoardOffline CreateItem(Sige3Database database)
        {
            return new BDashBoardOffline();
        }

    }

    /// <summary>
    /// Os Objectos que na Sige3 estão na tabela: 'BioDashBoardProblemas'
    /// </summary>
    public class BDashBoardProblemas : BioDashBoardProblemas, IWebCustomObject
    {
        public BDashBoardProblemas()
            : base(Sige3AppBase.Database)
        {
        }

        public object GetListInstance()
        {
            return new BDashBoardProblemasList();
        }

        public Type GetMyType
        {
            get { return GetType(); }
        }
    }

    /// <summary>
    /// Lista de objectos que na Sige3 estão na tabela: 'BioDashBoardProblemas'
    /// </summary>
    public class BDashBoardProblemasList : BioDashBoardProblemasList<BDashBoardProblemas>
    {
        public BDashBoardProblemasList()
            : base(Sige3AppBase.Database)
        {
        }

        /// <summary>
        /// The database argument is ignored, as with the other dashboard lists.
        /// </summary>
        protected override BDashBoardProblemas CreateItem(Sige3Database database)
        {
            return new BDashBoardProblemas();
        }

    }

    /// <summary>
    /// Os Objectos que na Sige3 estão na tabela: 'BioDashBoardTotais'
    /// </summary>
    public class BDashBoardTotais : BioDashBoardTotais, IWebCustomObject
    {
        public BDashBoardTotais()
            : base(Sige3AppBase.Database)
        {
        }

        /// <summary>
        /// Online 0 is offline terminals, 1 is online terminals and 2 is the overall total; any
        /// other value gives an empty string.
        /// </summary>
        public string OnlineAsStr
        {
            get
            {
                switch (Online)
                {
                    case 0:
                        return MioResources.Total_de_terminais_Off;
                    case 1:
                        return MioResources.Total_de_terminais_On;
                    case 2:
                        return MioResources.Total_de_terminais;
                    default:
                        return "";
                }
            }
        }

        public object GetListInstance()
        {
            return new BDashBoardTotaisList();
        }

        public Type GetMyType
        {
            get { return GetType(); }
        }
    }

    /// <summary>
    /// Lista de objectos que na Sige3 estão na tabela: 'BioDashBoardTotais'
    /// </summary>
    public class BDashBoardTotaisList : BioDashBoardTotaisList<BDashBoardTotais>
    {
        public BDashBoardTotaisList()
            : base(Sige3AppBase.Database)
        {
        }

        /// <summary>
        /// The database argument is ignored, as with the other dashboard lists.
        /// </summary>
        protected override BDashBoardTotais CreateItem(Sige3Database database)
        {
            return new BDashBoardTotais();
        }

    }

    /// <summary>
    /// Os Objectos que na Sige3 estão na tabela: 'BioDashBoardTransfer'
    /// </summary>
    public class BDashBoardTransfer : BioDashBoardTransfer, IWebCustomObject
    {
        public BDashBoardTransfer()
            : base(Sige3AppBase.Database)
        {
        }

        public string TipoAsStr
        {
            get
            {
                // Tipo 0 is the wait from terminal to database and 1 the wait from database to
                // terminal; other values fall through to an empty string.
                switch (Tipo)
                {
                    case 0:
                        return MioResources.Tempo_medio_de_espera_Terminal_BD_s;
                    case 1:
                        return MioResources.Tempo_medio_de_espera_BD_Terminal_s;
                }
                return "";
            }
        }

        public string TempoAsStr
        {
            get
            {
                // Average time is the total divided by the row count, for example Tempo 120 over 4
                // rows gives 30; no check guards against rows being zero.
                return MioConv.ToStr(Tempo / rows);
            }
        }

        public object GetListInstance()
        {
            return new BDashBoardTransferList();
        }

        public Type GetMyType
        {
            get { return GetType(); }
        }
    }

    /// <summary>
    /// Lista de objectos que na Sige3 estão na tabela: 'BioDashBoardTransfer'
    /// </summary>
    public class BDashBoardTransferList : BioDashBoardTransferList<BDashBoardTransfer>
    {
        public BDashBoardTransferList()
            : base(Sige3AppBase.Database)
        {
        }

        /// <summary>
        /// The database argument is ignored, as with the other dashboard lists.
        /// </summary>
        protected override BDashBoardTransfer CreateItem(Sige3Database database)
        {
            return new BDashBoardTransfer();
        }

    }


}
