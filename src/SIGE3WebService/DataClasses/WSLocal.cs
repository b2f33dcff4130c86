using QuabeLor;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Business;
using SIGEWebService;
using System;
using System.Collections.Generic;

namespace SIGE3WebService.DataClasses
{
    /// <summary>
    /// Classe para suporte de chamadas Webservices
    /// </summary>
    public class WSLocal : UpdatableEntity<AcessoLocal>, IExternalEntity
    {
        private List<WSAcessoPonto> _PontosAcesso;

        /// <summary>
        /// Cria uma nova instancia da Classe
        /// </summary>
        public WSLocal()
        {
            // New locations start from an empty AcessoLocal bound to the shared database, so
            // property access never meets a null Entity.
            Entity = new AcessoLocal(Sige3AppBase.Database);
        }

        /// <summary>
        /// Cria uma nova instancia da Classe
        /// </summary>
        /// <param name="iten">Objecto AcessoLocalDTO a converter.</param>
        public WSLocal(AcessoLocal iten): base(iten)
        {
        }

        /// <summary>
        /// Converte uma lista de objectos AcessoLocalDTO para uma lista de objectos WSLocal
        /// </summary>
        /// <param name="lista">Lista de objectos da classe AcessoLocalDTO</param>
        /// <returns>Lista de objectos WSLocal </returns>
        public static List<WSLocal> Convert(List<AcessoLocal> lista)
        {
            return Convert<WSLocal>(lista);
        }

        /// <summary>
        /// Operador IMPLÍCITO que converte um objecto AcessoLocalDTO para um objecto WSLocal
        /// </summary>
        /// <param name="item">AcessoLocalDTO a converter</param>
        public static implicit operator WSLocal(AcessoLocal item)
        {
            if (item == null) return null;
            else return new WSLocal(item);
        }

        /// <summary>
        /// Operador IMPLÍCITO que converte um objecto WSLocal para um objecto de AcessoLocalDTO
        /// </summary>
        /// <param name="item">WSLocal a converter</param>
        public static implicit operator AcessoLocal(WSLocal item)
        {
            if (item == null) return null;
            else return item.Entity;
        }

        /// <summary>
        /// Select is called on the wrapper itself, so the returned WSLocal exists even when no row
        /// matches the ID.
        /// </summary>
        public static WSLocal GetByID(long ID)
        {
            var ent = new WSLocal();
            ent.Select(ID);
            return ent;
        }

        public string Nome { get { return Entity.Nome; } set { Entity.Nome = value; } }
        public bool ControlaLotacao { get { return Entity.ControlaLotacao; } set { Entity.ControlaLotacao = value; } }
        public bool AntiPassBack { get { return Entity.AntiPassBack; } set { Entity.AntiPassBack = value; } }
        public List<WSAcessoPonto> PontosAcesso
        {
            get
            {
                // The access points are converted once, on first read, and cached; later changes
                // to Entity.AcessoPontos are not seen by this list.
                if (_PontosAcesso == null) _PontosAcesso = WSAcessoPonto.Convert(Entity.AcessoPontos);
                return _PontosAcesso;
            }
            // An assigned list replaces the cached one, and ClearPontosAnteriores then compares
            // stored points against it.
            set { _PontosAcesso = value; }
        }

        public static List<WSLocal> GetAll()
        {
            return Convert(AcessoLocalList.SelectAll(Sige3AppBase.Database));
        }

        /// <summary>
        /// Marks as deleted every stored access point of the location with the same ExternalID
        /// whose name is not in PontosAcesso; it does nothing when no such location exists.
        /// </summary>
        public void ClearPontosAnteriores()
        {
            AcessoLocal ant = AcessoLocal.GetByExternalID(ExternalID);
            if (ant == null) return;
            foreach (AcessoPonto p in ant.AcessoPontos)
            {
                if (!ExisteAcesso(PontosAcesso, p.Nome))
                {
                    // Terminals are cleared before the point is flagged and saved, so no terminal
                    // stays attached to a deleted point.
                    p.ClearTerminais();
                    p.deleted = QuabeLor.Data.Deleteds.Deleted;
                    p.Update();
                }
            }
        }

        /// <summary>
        /// The comparison is by exact, case-sensitive name; an empty list makes every stored point
        /// count as missing.
        /// </summary>
        private bool ExisteAcesso(List<WSAcessoPonto> pontos, string nome)
        {
            for (int i = 0; i < pontos.Count; i++)
            {
                if (pontos[i].Nome == nome)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
