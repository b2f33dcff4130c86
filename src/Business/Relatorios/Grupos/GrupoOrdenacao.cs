/*
 * Models one sort criterion of a report group: a row pointing to a group (refGrupo) and a field
 * (refCampo), with a sort direction and an Ordem position among the group's criteria. The field is
 * loaded on first use and cached, and changing refCampo drops that cache. CanUpdate gives an unset
 * Ordem the next free position before saving, and OrdenarParaCima and OrdenarParaBaixo swap Ordem
 * with the neighbouring criterion of the same group. Its Errors enum has only none.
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
using QuabeLor.Business.Relatorios.Businesses;

namespace QuabeLor.Business.Relatorios.Grupos
{
    public class GrupoOrdenacao : rptGrupoOrdenacao, IGrupoOrdenacao
    {
        #region public enum Errors

        public enum Errors
        {
            none,
        }

        #endregion

        #region variáveis

        private Campo _Campo = null;
        public Errors Error;
        [NonSerialized]
        private GrupoOrdenacaoBusiness _business;

        #endregion

        #region Construtores

        public GrupoOrdenacao(Sige3Database db)
            : base(db)
        {
            this.deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }
        #endregion

        #region Propriedades

        /// <summary>
        /// ICampo, GetCampo and Campo all share the one cached field that GetCampo loads by
        /// refCampo.
        /// </summary>
        public ICampo ICampo
        {
            get { return GetCampo(); }
        }

        public Campo GetCampo()
        {
            if (_Campo == null)
                _Campo = Campo.GetByID(this.Database, refCampo);

            return _Campo;
        }

        public Campo Campo
        {
            get
            {
                return GetCampo();
            }
            set
            {
                if (value == null)
                    refCampo = 0;
                else
                    refCampo = value.ID;
            }
        }

        /// <summary>
        /// Shows the field's Designacao after translation, or an empty string when the field can't
        /// be loaded.
        /// </summary>
        public string CampoNome
        {
            get
            {
                return Campo != null ? Translator.Translate(Campo.Designacao, true) : "";
            }
        }

        /// <summary>
        /// Every change of the reference clears _Campo, so the next read reloads the matching
        /// field.
        /// </summary>
        public override long refCampo
        {
            get
            {
                return base.refCampo;
            }
            set
            {
                base.refCampo = value;
                _Campo = null;
            }
        }

        public GrupoOrdenacaoTipos Ordenacao
        {
            get
            {
                return (GrupoOrdenacaoTipos)base.Ordenacao;
            }
            set
            {
                base.Ordenacao = (int)value;
            }
        }

        public int OrdenacaoAsInt
        {
            get
            {
                return base.Ordenacao;
            }
            set
            {
                base.Ordenacao = value;
            }
        }

        #endregion

        #region Metodos

        public GrupoOrdenacao Clone()
        {
            return (GrupoOrdenacao)this.MemberwiseClone();
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {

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
        /// Always returns true, because Errors has no failure value. The call to VerificaOrdem is
        /// still needed so that a new criterion gets a position before it is saved.
        /// </summary>
        public override bool CanUpdate()
        {
            VerificaOrdem();

            Error = Errors.none;

            return (Error == Errors.none);
        }

        /// <summary>
        /// Acts only when Ordem is 0. It sets Ordem to one more than the highest Ordem among the
        /// group's criteria. For example, existing orders 1, 2 and 5 give 6, and a group with none
        /// gives 1.
        /// </summary>
        private void VerificaOrdem()
        {
            int max = 0;
            if (Ordem != 0)
                return;

            GrupoOrdenacaoList l = new GrupoOrdenacaoList(this.Database);
            l.SelectByGrupoID(refGrupo);
            for (int i = 0; i < l.Count; i++)
            {
                if (l[i].Ordem > max)
                {
                    max = l[i].Ordem;
                }
            }

            max++;

            this.Ordem = max;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;

            return (Error == Errors.none);
        }

        public static GrupoOrdenacao GetByID(Sige3Database db, long ID)
        {
            GrupoOrdenacao item = new GrupoOrdenacao(db);

            if (!item.Select(ID)) return null;

            return item;
        }

        /// <summary>
        /// Swaps Ordem with the criterion one position earlier in the same group. The neighbour is
        /// saved first, and Ordem changes only if that save succeeds. Returns false when no
        /// criterion has Ordem-1.
        /// </summary>
        public bool OrdenarParaCima()
        {
            GrupoOrdenacaoList cl = new GrupoOrdenacaoList(this.Database);

            cl.SelectByGrupoID(this.refGrupo);

            for (int i = 0; i < cl.Count; i++)
            {
                if (cl[i].Ordem == Ordem - 1)
                {
                    cl[i].Ordem = Ordem;

                    if (cl[i].Update())
                    {
                        Ordem = Ordem - 1;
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
        /// Mirror of OrdenarParaCima. It swaps with the criterion at Ordem+1 and returns false when
        /// there is none.
        /// </summary>
        public bool OrdenarParaBaixo()
        {
            GrupoOrdenacaoList cl = new GrupoOrdenacaoList(this.Database);

            cl.SelectByGrupoID(this.refGrupo);

            for (int i = 0; i < cl.Count; i++)
            {
                if (cl[i].Ordem == Ordem + 1)
                {
                    cl[i].Ordem = Ordem;

                    if (cl[i].Update())
                    {
                        Ordem = Ordem + 1;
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
            return new GrupoOrdenacaoList(Database);
        }

        /// <summary>
        /// Criteria have no display text of their own, so this is empty.
        /// </summary>
        public override string DisplayName
        {
            get { return ""; }
        }

        public GrupoOrdenacaoBusinessBase GetBusiness()
        {
            if (_business == null)
                _business = new GrupoOrdenacaoBusiness(this);

            return _business;
        }

        #endregion
    }
}
