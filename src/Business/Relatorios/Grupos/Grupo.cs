/*
 * Models one report group: a row tied to its report through refRelatorio, with a Designacao and a
 * Nivel that sets its position among the report's groups. The report, the key fields, the non-key
 * fields, the total fields and the totals are each loaded on first use and cached in private
 * fields. Only a change of refRelatorio clears a cache, and it clears only the cached report.
 * CanUpdate and CanDelete record their outcome in Error, which NoError and ErrorMsg then read.
 * OrdenarParaCima and OrdenarParaBaixo move the group by swapping Nivel with its neighbour and
 * saving both rows.
 */
using System;
using System.Data;
using System.Net.Sockets;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Strings;
using QuabeLor.Business.Relatorios.Enums;
using QuabeLor.Business.Relatorios.Campos;
using QuabeLor.Business.Relatorios.Totais;
using QuabeLor.Business.Relatorios.Businesses;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Relatorios.Grupos
{
    public class Grupo : rptGrupo, IGrupo
    {
        #region public enum Errors

        /// <summary>
        /// Validation outcome kept in the public Error field; none means the last check passed.
        /// </summary>
        public enum Errors
        {
            none,
            Relatorio,
            Designacao
        }

        #endregion

        #region variáveis

        private Relatorio _Relatorio = null;
        private CampoList _ListaChaves = null;
        private CampoList _ListaCampos = null;
        private CampoList _ListaTotal = null;
        private TotalList _Totals = null;
        public Errors Error;
        [NonSerialized]
        private GrupoBusiness _business;

        #endregion

        #region Construtores

        /// <summary>
        /// New groups start with no report and an empty Designacao. Nivel starts at -1 until a
        /// level is given; GrupoList.GetNextLevel hands out levels equal to the report's current
        /// group count.
        /// </summary>
        public Grupo(Sige3Database db)
            : base(db)
        {
            this.deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            refRelatorio = 0;
            Designacao = "";
            Nivel = -1;
        }
        #endregion

        #region Propriedades

        public GrupoTipos TipoGrupo
        {
            get
            {
                return (GrupoTipos)base.TipoGrupo;
            }
            set
            {
                base.TipoGrupo = (int)value;
            }
        }

        public int TipoGrupoAsInt
        {
            get
            {
                return base.TipoGrupo;
            }
            set
            {
                base.TipoGrupo = value;
            }
        }

        /// <summary>
        /// Loads the report by refRelatorio on first read and caches it. The setter stores only the
        /// ID, and through the refRelatorio override it drops the cache, so the next read reloads
        /// by ID instead of keeping the object that was passed in.
        /// </summary>
        public Relatorio Relatorio
        {
            get
            {
                if (_Relatorio == null)
                    _Relatorio = Relatorio.GetByID(this.Database, refRelatorio);

                return _Relatorio;
            }
            set
            {
                if (value == null)
                    refRelatorio = 0;
                else
                    refRelatorio = value.ID;
            }
        }

        public string RelatorioNome
        {
            get
            {
                return Relatorio != null ? Relatorio.Nome : "";
            }
        }

        /// <summary>
        /// Every change of the reference clears _Relatorio, so the cached report can't drift from
        /// refRelatorio.
        /// </summary>
        public override long refRelatorio
        {
            get
            {
                return base.refRelatorio;
            }
            set
            {
                base.refRelatorio = value;
                _Relatorio = null;
            }
        }

        public CampoList ListaChaves
        {
            get { if (_ListaChaves == null) { _ListaChaves = GetListaChave(); } return _ListaChaves; }
        }
        /// <summary>
        /// Unlike the other lists, this one also reloads when the cached list is empty, so a group
        /// with no non-key fields queries again on every access.
        /// </summary>
        public CampoList ListaCampos
        {
            get { if (_ListaCampos == null || _ListaCampos.Count == 0) { _ListaCampos = GetCamposNotChave(); } return _ListaCampos; }
        }

        public ICampoList ListaTotal
        {
            get { return GetListaT(); }
        }

        public CampoList GetListaT()
        {
            if (_ListaTotal == null) { _ListaTotal = GetListaTotal(); }
            return _ListaTotal;
        }

        public ITotalList ITotais
        {
            get { return GetT(); }
        }

        public TotalList Totais
        {
            get { return GetT(); }
        }

        public TotalList GetT()
        {
            if (_Totals == null) { _Totals = GetTotais(); }
            return _Totals;
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Shallow copy: the clone shares the cached lists and the _business wrapper, and that
        /// wrapper was built around the original instance.
        /// </summary>
        public Grupo Clone()
        {
            return (Grupo)this.MemberwiseClone();
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.Relatorio: return MioResources.O_grupo_tem_que_pertencer_a_um_relatório;
                case Errors.Designacao: return MioResources.É_necessário_introduzir_uma_designaçao;
            }

            return "";
        }

        public override bool NoError
        {
            get
            {
                return (Error == Errors.none);
            }
        }

        /// <summary>
        /// Checks run in order and the first failure wins. For example, with refRelatorio 0 and an
        /// empty Designacao the error is Relatorio. The constructor sets Designacao to "" so that
        /// the Length check has a string to read.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;

            if (NoError && refRelatorio == 0)
                Error = Errors.Relatorio;
            if (NoError && Designacao.Length == 0)
                Error = Errors.Designacao;

            return (Error == Errors.none);
        }

        public override bool CanDelete()
        {
            Error = Errors.none;

            return (Error == Errors.none);
        }

        /// <summary>
        /// Returns null instead of an empty entity when no row matches the ID.
        /// </summary>
        public static Grupo GetByID(Sige3Database db, long ID)
        {
            Grupo item = new Grupo(db);

            if (!item.Select(ID)) return null;

            return item;
        }

        public int VerificaIndexCampo(int ordem)
        {
            // Uses the application-wide database rather than this.Database, as do the list loaders
            // below.
            CampoList list = CampoList.SelectByGrupoID(Sige3AppBase.Database, ID);
            
            return list.VerifyIndex(ordem);
        }

        public CampoList GetListaChave()
        {
            CampoList list = new CampoList(Sige3AppBase.Database);

            list.SelectChaveByrefGrupo(ID);

            return list;
        }

        public CampoList GetListaCampos()
        {
            CampoList list = new CampoList(Sige3AppBase.Database);

            list.SelectCampoByrefGrupo(ID);

            return list;
        }

        public CampoList GetCamposNotChave()
        {
            CampoList list = new CampoList(Sige3AppBase.Database);

            list.SelectCamposByrefGrupo(ID);

            return list;
        }

        public CampoList GetListaTotal()
        {
            CampoList list = new CampoList(Sige3AppBase.Database);

            list.SelectByrefGrupo(ID);

            return list;
        }

        public TotalList GetTotais()
        {
            TotalList list = new TotalList(Sige3AppBase.Database);

            list.SelectByrefGrupo(ID);

            return list;
        }


        public override string ToString()
        {
            return Designacao;
        }

        /// <summary>
        /// Swaps levels with the group one level up in the same report. For example, if this group
        /// is at Nivel 2, the group at 1 becomes 2 and this one becomes 1. The neighbour is saved
        /// first, and this group changes only if that save succeeds. Returns false when no group
        /// sits at Nivel-1, for instance when this group is already at the top level.
        /// </summary>
        public bool OrdenarParaCima()
        {
            GrupoList cl = new GrupoList(this.Database);

            cl.SelectByrefRelatorio(refRelatorio);

            for (int i = 0; i < cl.Count; i++)
            {
                if (cl[i].Nivel == Nivel - 1)
                {
                    cl[i].Nivel = Nivel;

                    if (cl[i].Update())
                    {
                        Nivel = Nivel - 1;
                        return Update();
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Mirror of OrdenarParaCima. It swaps with the group at Nivel+1 and returns false when
        /// there is none.
        /// </summary>
        public bool OrdenarParaBaixo()
        {
            GrupoList cl = new GrupoList(this.Database);

            cl.SelectByrefRelatorio(refRelatorio);

            for (int i = 0; i < cl.Count; i++)
            {
                if (cl[i].Nivel == Nivel + 1)
                {
                    cl[i].Nivel = Nivel;

                    if (cl[i].Update())
                    {
                        Nivel = Nivel + 1;
                        return Update();
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            return false;
        }


        public override IDBEntityListBase GetListInstance()
        {
            return new GrupoList(Database);
        }

        public override string DisplayName
        {
            get { return Designacao; }
        }

        /// <summary>
        /// The business wrapper is created once per instance. The field is marked NonSerialized, so
        /// it is left out of serialization.
        /// </summary>
        public GrupoBusinessBase GetBusiness()
        {
            if (_business == null)
                _business = new GrupoBusiness(this);

            return _business;
        }

        /// <summary>
        /// Through the interface this returns the uncached GetListaCampos query, while
        /// IGrupo.ListaCampos returns the cached non-key list. The two come from different select
        /// methods.
        /// </summary>
        ICampoList IGrupo.GetListaCampos()
        {
            return GetListaCampos();
        }

        ICampoList IGrupo.ListaCampos
        {
            get { return ListaCampos; }
        }
        IRelatorio IGrupo.Relatorio
        {
            get { return Relatorio; }
        }

        #endregion
    }
}
