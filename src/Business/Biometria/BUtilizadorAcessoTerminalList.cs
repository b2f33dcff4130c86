using System;
using QuabeLor.Types;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Business;
#if __UNIX__
#endif

namespace QuabeLor.Business.Biometria
{
    public class BUtilizadorAcessoTerminalList : BioUtilizadorAcessoTerminalList<BUtilizadorAcessoTerminal>
    {
        public BUtilizadorAcessoTerminalList(Sige3Database db) : base(db) { }

        #region Clone
        public BUtilizadorAcessoTerminalList Clone()
        {
            return (BUtilizadorAcessoTerminalList)MemberwiseClone();
        }
        #endregion //Clone

        #region Contains
        public bool Contains(BUtilizadorAcessoTerminal item)
        {
            return (IndexOf(item) != -1);
        }
        #endregion //Contains

        #region IndexOfTerminal
        public int IndexOfTerminal(long TerminalID)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].refTerminalID == TerminalID) return i;

            return -1;
        }
        #endregion //IndexOfTerminal

        #region IndexOfUtilizador
        public int IndexOfUtilizador(long UtilizadorID)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].refUtilizadorID == UtilizadorID) return i;

            return -1;
        }
        #endregion //IndexOfUtilizador

        #region IndexOf
        public int IndexOfTerminalUtilizador(long TerminalID, long UtilizadorID)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].refTerminalID == TerminalID && this[i].refUtilizadorID == UtilizadorID) return i;

            return -1;
        }
        #endregion //IndexOf

        public int IndexOfID(long ID)
        {
            int response = -1;
            for (int i = 0; i < Count && response == -1; i++)
                if (this[i].ID == ID)
                    response = i;

            return response;
        }

        #region IndexOf
        public int IndexOf(BUtilizadorAcessoTerminal item)
        {
            if (item == null)
                return -1;

            return IndexOfID(item.ID);
        }
        #endregion //IndexOf

        #region SelectByDate
        public static BUtilizadorAcessoTerminalList SelectByDate(Sige3Database db, DateTime data)
        {
            BUtilizadorAcessoTerminalList list = new BUtilizadorAcessoTerminalList(db);
            list.GetUpdates(data);
            return list;
        }
        #endregion //SelectByDate

        #region SelectAll
        public static BUtilizadorAcessoTerminalList SelectAll(Sige3Database db)
        {
            BUtilizadorAcessoTerminalList list = new BUtilizadorAcessoTerminalList(db);
            list.SelectAll();
            return list;
        }
        #endregion //SelectAll

        #region CreateItem
        protected override BUtilizadorAcessoTerminal CreateItem(Sige3Database database)
        {
            return new BUtilizadorAcessoTerminal(database);
        }
        #endregion // CreateItem

        #region GetUtilizadorList
        public UtilizadorList GetUtilizadorList()
        {
            UtilizadorList utilizadorlist = new UtilizadorList(Sige3AppBase.Database);
            Utilizador utilizador;
            for (int i = 0; i < Count; i++)
            {
                #region UTILIZADOR
                if (utilizadorlist.IndexOfID(this[i].refUtilizadorID) == -1)
                {
                    utilizador = new Utilizador(Sige3AppBase.Database);
                    utilizador.Select(this[i].refUtilizadorID);
                    if (utilizador != null)
                        utilizadorlist.Add(utilizador);
                }
                #endregion //UTILIZADOR
            }

            return utilizadorlist;
        }
        #endregion //GetUtilizadorList

        #region GetPerfilListByUtilizadorTerminal
        public BUtilizadorAcessoTerminalList GetPerfilListByUtilizadorTerminal(long UtilizadorID, long TerminalID)
        {
            BUtilizadorAcessoTerminalList response = new BUtilizadorAcessoTerminalList(Sige3AppBase.Database);
            for (int i = 0; i < Count; i++)
            {
                if (this[i].refUtilizadorID == UtilizadorID && this[i].refTerminalID == TerminalID)
                {
                    response.Add(this[i]);
                }
            }
            return response;
        }
        #endregion //GetPerfilListByUtilizadorTerminal

        public static BUtilizadorAcessoTerminalList GetPerfilByUtilizadorTerminal(long UtilizadorID, long TerminalID)
        {
            BUtilizadorAcessoTerminalList rowlist = new BUtilizadorAcessoTerminalList(Sige3AppBase.Database);
            rowlist.SelectRowByUtilizadorTerminal(UtilizadorID, TerminalID);
            return rowlist;
        }

        internal static BUtilizadorAcessoTerminalList GetByUtilizador(Utilizador utilizador)
        {
            BUtilizadorAcessoTerminalList rowlist = new BUtilizadorAcessoTerminalList(Sige3AppBase.Database);
            if (utilizador == null) return rowlist;

            rowlist.SelectRowByUtilizadorID(utilizador.ID);
            return rowlist;
        }

        internal int IndexOfPerfil(long id)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].refPerfilAcessoID == id) return i;
            }
            return -1;
        }

        internal static BUtilizadorAcessoTerminalList GetAll()
        {
            BUtilizadorAcessoTerminalList list = new BUtilizadorAcessoTerminalList(Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }
    }
}
